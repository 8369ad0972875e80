namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// 图片的存储库服务: the images uploaded for archives (e.g. an item's pictures).
    /// </summary>
    public interface IImageUploadService
    {
        /// <summary>
        /// The stored image of the name (as an archive's image field holds it); null when there is none.
        /// </summary>
        ImageFileDTO GetImage(string imageName);
    }
}
