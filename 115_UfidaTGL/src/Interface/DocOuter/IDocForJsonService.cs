/*
 * Declares one Create member that accepts and returns untyped object values, leaving the payload
 * shape open.
 */
using Ufida.T.GL.DTO.GLDoc;
using Ufida.T.GL.DTO.GLReferenceDoc;
using Ufida.T.EAP.Data;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.AA.FI.DTO;
using Ufida.T.GL.DTO.GLTempDoc;

namespace Ufida.T.GL.Interface.DocOuter
{
    public interface IDocForJsonService
    {
        object Create(object Json);
    }
}
