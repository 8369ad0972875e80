using System;

namespace Ufida.T.SM.DTO.ImageUpload
{
    /// <summary>
    /// An image to upload, with what it is checked against.
    /// </summary>
    [Serializable]
    public class ImageUploadValid
    {
    }
}
