namespace Ufida.T.Kernel
{
    /// <summary>
    /// The names of the values the dongle holds.
    /// </summary>
    public static class DuckConst
    {
        public const string DogNum = "DogNum";
    }
}
