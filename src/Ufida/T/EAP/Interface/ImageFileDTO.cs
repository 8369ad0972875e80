using System;

namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// A stored image: its name and the URL it is served at.
    /// </summary>
    [Serializable]
    public class ImageFileDTO
    {
        public string FileName { get; set; }

        public string FilePath { get; set; }
    }
}
