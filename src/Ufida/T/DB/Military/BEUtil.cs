namespace Ufida.T.DB.Military
{
    public static class BEUtil
    {
        public static Access Access
        {
            get { return new Access(); }
        }
    }
}
