using System;

namespace Ufida.T.SM.DTO.ImageUpload
{
    /// <summary>
    /// The result of an image upload.
    /// </summary>
    [Serializable]
    public class ImportResult
    {
    }
}
