/*
 * Declares a minimal inventory barcode contract, outside the shared entity services, that creates
 * one InvBarCodeDTO or lists records matching a whereOql filter.
 */
using System.Collections;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// 存货条码接口
    /// </summary>
    public interface IInvBarCodeImportService
    {
        void Create(InvBarCodeDTO invBarCodeDTO);
        IList FindList(string whereOql);
    }
}
