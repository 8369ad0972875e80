namespace AtomDot.ACETool.Util
{
    /// <summary>
    /// The reversible scrambling of message content: each byte inverted.
    /// </summary>
    public sealed class BinSecTool
    {
        private BinSecTool()
        {
        }

        public static byte[] getBinary(byte[] datas)
        {
            byte[] result = new byte[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                result[i] = (byte)~datas[i];
            }
            return result;
        }

        public static byte[] getoriginalBytes(byte[] datas)
        {
            return getBinary(datas);
        }
    }
}
