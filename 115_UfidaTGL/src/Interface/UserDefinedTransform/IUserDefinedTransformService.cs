/*
 * Service contract for user-defined transfer templates: besides the inherited voucher, entity and
 * find operations, it looks up and orders templates, generates temporary documents for a chosen
 * year and period, and exports or imports template lists.
 */
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.GL.DTO.UserDefinedTransform;
using Ufida.T.DataAccess;
using Ufida.T.GL.DTO.GLDoc;
using Ufida.T.GL.DTO.GLDocGenerateParam;
using Ufida.T.EAP.Data;

namespace Ufida.T.GL.Interface.UserDefinedTransform
{
    /// <summary>
    /// 自定义结转接口
    /// </summary>
    public interface IUserDefinedTransformService :
        IVoucherService<UserDefinedTransformDTO>,
        IEntityService<UserDefinedTransformDTO>,
        IPrintCount<UserDefinedTransformDTO>,
        IEntityFindService<UserDefinedTransformDTO>,
        IVoucherFindService<UserDefinedTransformDTO>
    {
        #region 服务方法

        /// <summary>
        /// 插入列表之前的操作
        /// </summary>
        Dictionary<string, string[]> ReturnAuxiliaryAccountingList();

        string ReturnDTOId(string dtoName, string value);

        /// <summary>
        /// 生成单据
        /// </summary>
        void GenerateTempDoc(IList<UserDefinedTransformDTO> templateList, int year, int period, bool isContain, string userId);

        UserDefinedTransformDTO FindByCode(string code);

        List<UserDefinedTransformDTO> FindList(string whereOql);

        UFTable FindTable();

        /// <summary>
        /// Takes a string array describing the new order and returns whether sorting succeeded.
        /// </summary>
        bool Sort(string[] array);

        #endregion 服务方法

        System.Collections.IList FindExportList(Dictionary<string, object> meta, string whereOql);

        /// <summary>
        /// Import takes an untyped list plus a parameter dictionary and returns its results as a
        /// dictionary keyed by string.
        /// </summary>
        Dictionary<string, object> ImportVoucher(System.Collections.IList dtos, Dictionary<string, object> param);
    }
}
