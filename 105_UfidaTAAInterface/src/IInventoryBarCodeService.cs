//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2016/12/6 16:49:47

using System;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    ///  应用服务：实体服务业务接口
    /// </summary>
    public interface IInventoryBarCodeService : IEntityService<InvBarCodeDTO>, IPrintCount<InvBarCodeDTO>, IEntityFindService<InvBarCodeDTO>
    {
        /// <summary>
        /// Creates a single inventory barcode record.
        /// </summary>
        void Create(InvBarCodeDTO invBarCodeDTO);
        /// <summary>
        /// The inventory id is a string, and the maximum code is returned as a string, so any
        /// comparison between codes is text-based.
        /// </summary>
        string FindMaxCodeByInveId(string id);
    }
}
