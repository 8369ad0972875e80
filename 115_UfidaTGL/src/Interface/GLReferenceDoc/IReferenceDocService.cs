/*
 * Extends the document base contract for ReferenceDocDTO. It adds two ways to generate from a
 * DocDTO, an existence check, reference cash-flow info and an aux-name update driven by a where
 * SQL string.
 */
using Ufida.T.GL.DTO.GLReferenceDoc;
using Ufida.T.GL.Interface.DocBase;
using Ufida.T.EAP.Data;
using Ufida.T.GL.DTO.GLDoc;
using Ufida.T.GL.DTO.Balance;
using System.Collections;
using System.Collections.Generic;

namespace Ufida.T.GL.Interface.GLReferenceDoc
{
    public interface IReferenceDocService : IDocBaseService<ReferenceDocDTO>
    {
        void GenerateFavoriteDoc(DocDTO doc);

        void GenerateScriptDoc(DocDTO doc);

        bool IsExistScriptDoc();

        IList<ReferenceCashFlowInfoDTO> AutoCashFlowInfos(ReferenceDocDTO docDto);

        void UpdateEntryAuxName(string whereSql);
    }
}
