/*
 * Declares one call that uploads a list of image models for a named voucher.
 */
using Ufida.T.SM.DTO.ImageUpload;
using System.Collections.Generic;

namespace Ufida.T.SM.Interface.ImageUpload
{
    public interface ISmImageUploadService
    {
        ImportResult UpLoadIMG(List<ImageUploadValid> models, string voucherName);
    }
}
