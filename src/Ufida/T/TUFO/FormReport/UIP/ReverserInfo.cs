namespace Ufida.T.TUFO.FormReport.UIP
{
    /// <summary>
    /// 排序信息: the direction a Reverser sorts in.
    /// </summary>
    public struct ReverserInfo
    {
        /// <summary>
        /// 排序方向 (the callers write ascending as ASC or Asc).
        /// </summary>
        public enum Direction
        {
            ASC = 0,
            Descend = 1,
            Asc = ASC
        }
    }
}
