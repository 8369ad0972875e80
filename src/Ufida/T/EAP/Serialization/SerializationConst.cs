namespace Ufida.T.EAP.Serialization
{
    /// <summary>
    /// The compression flag of a serialized message: none, or the level 1 to 9.
    /// </summary>
    public sealed class SerializationConst
    {
        public const byte COMPRESS_FLAG_NONE = 0;
        public const byte COMPRESS_FLAG_ONE = 1;
        public const byte COMPRESS_FLAG_TWO = 2;
        public const byte COMPRESS_FLAG_THREE = 3;
        public const byte COMPRESS_FLAG_FOUR = 4;
        public const byte COMPRESS_FLAG_FIVE = 5;
        public const byte COMPRESS_FLAG_SIX = 6;
        public const byte COMPRESS_FLAG_SEVEN = 7;
        public const byte COMPRESS_FLAG_EIGHT = 8;
        public const byte COMPRESS_FLAG_NINE = 9;

        private SerializationConst()
        {
        }
    }
}
