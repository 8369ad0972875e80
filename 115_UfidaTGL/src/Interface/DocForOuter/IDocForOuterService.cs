/*
 * Exposes DocDTO operations to outside callers: create, delete, cashier audit, post, error
 * marking, invalidation and lookup. Single-document members take a DocDTO. Batch members take
 * document id strings and return object.
 */
using System.Collections.Generic;
using Ufida.T.GL.DTO.GLDoc;
using Ufida.T.GL.DTO.GLReferenceDoc;
using Ufida.T.EAP.Data;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.EAP.QueryExt.DTO;
using System.Collections;
using Ufida.T.GL.DTO.ExchangeLossProfitTransform;
using Ufida.T.SM.PeriodSetting.DTO;
using Ufida.T.GL.DTO.GLTempDoc;
using Ufida.T.BAP.Base.VoucherAPI;
using Ufida.T.AA.FI.DTO;

namespace Ufida.T.GL.Interface.DocForOuter
{
    public interface IDocForOuterService
    {
        DocDTO GetInstance();

        string Create(DocDTO doc);

        string Delete(DocDTO doc);

        object DeleteGLDocOpenApi(DocDTO doc);

        void CashierAudit(DocDTO doc);

        void Post(DocDTO doc);

        /// <summary>
        /// Batch variants take id strings rather than DTOs and return object, so the result shape
        /// is not fixed by the signature.
        /// </summary>
        object Posts(List<string> docIds);

        void MakerError(DocDTO doc);

        object MakerErrors(List<string> docIds);

        void Invalidate(DocDTO doc);

        DocDTO FindById(object id);

        IList FindList(string selectedFields, string whereOql);

        /// <summary>
        /// Both upgrade-tool members take a raw SQL batch string as their only input.
        /// </summary>
        void PostBatchForUpgradeTool(string updateToolBatchSql);

        void PostRollBackForUpgradeTool(string updateToolBatchSql);
    }
}
