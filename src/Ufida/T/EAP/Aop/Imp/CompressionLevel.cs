namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// Compression of a service message, 0 (none) to 9 (best), stored as a byte.
    /// </summary>
    public enum CompressionLevel : byte
    {
        NONE = 0,
        NoCompression = 0,
        NonCompress = 0,
        BestSpeed = 1,
        Compress1 = 1,
        Compress2 = 2,
        Compress3 = 3,
        Compress4 = 4,
        Compress5 = 5,
        Compress6 = 6,
        DEFAULT_COMPRESSION = 6,
        Compress7 = 7,
        Compress8 = 8,
        Compress9 = 9,
        BEST_COMPRESSION = 9
    }
}
