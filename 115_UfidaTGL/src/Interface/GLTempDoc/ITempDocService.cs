/*
 * Extends the document base contract for TempDocDTO. It adds document generation from a temp
 * document, batch saving, deletion, cash-flow info, a data query, and a per-user table-name
 * replacement map that is set and read through paired members. The internal batch save has two
 * overloads. The second returns a list and reports error text, whether the current document saved,
 * and an error document code through out parameters.
 */
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.GL.DTO.GLDoc;
using Ufida.T.GL.DTO.GLTempDoc;
using Ufida.T.GL.Interface.DocBase;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Ufida.T.GL.Interface.GLTempDoc
{
    public interface ITempDocService : IDocBaseService<TempDocDTO>
    {
        void GenerateDoc(TempDocDTO tempDocDTO);

        /**
		 * 批量保存临时凭证
		 * 返回保存成功的记录
		 */
        object SaveTempDocs(IList<TempDocDTO> tempDtos);

        /// <summary>
        /// Delete takes no parameters, unlike DeleteTemDocByID, which takes one ID.
        /// </summary>
        void Delete();

        void DeleteTemDocByID(object ID);

        IList<TempCashFlowInfoDTO> AutoCashFlowInfos(TempDocDTO docDto);

        UFTable FindData(EAP.Domains.DTO dto, string selectField, string whereOql);

        /// <summary>
        /// The setter and GetUserNeedReplaceTableNames share the same string-to-string map type, so
        /// a map that is set can be read back unchanged in type.
        /// </summary>
        void SetUserNeedReplaceTableNames(Dictionary<string, string> ntb);

        Dictionary<string, string> GetUserNeedReplaceTableNames();

        /// <summary>
        /// 数据库转换
        /// </summary>
        /// <returns></returns>
        DateTime DbConvert();

        /// <summary>
        /// 凭证套入类型新增(IBP使用，请切换AJ/AP/SO、PO及其他业务系统的新增业务后使用)
        /// </summary>
        void BatchSaveInternal(string fromWhere, TempDocDTO currentDto, string souretype, string whereOql, IList list, string queryString);

        /// <summary>
        /// 凭证套入类型新增(IBP使用，请切换AJ/AP/SO、PO及其他业务系统的新增业务后使用)
        /// </summary>
        List<object> BatchSaveInternal(string fromWhere, TempDocDTO currentDto, string souretype, string whereOql, IList list, string queryString, out string strError, out bool isCurrentDocSaveSuccess, out string errorDocCode);

        /// <summary>
        /// 进入凭证编辑保存方法(IBP使用，请切换AJ/AP/SO、PO及其他业务系统的新增业务后使用)
        /// </summary>
        TempDocDTO SaveInternal(string fromWhere, TempDocDTO cloneCurrent, string SourceContent);
    }
}
