using System.Collections;
using System.Collections.Generic;
using Ufida.T.GL.DTO.AI;

using Ufida.T.BAP.Base;


namespace Ufida.T.GL.Interface
{
    /// <summary>
    /// Summary description for IDataCheckService
    /// </summary>
    public interface IDataCheckService :
        IPrintCount<DataCheckDTO>,
        IEntityFindService<DataCheckDTO>,
        IEntityService<DataCheckDTO>
    {
        /// <summary>
        /// Returns check definitions that match the OQL where clause.
        /// </summary>
        IList FindList(string whereOql);

        /// <summary>
        /// 保存
        /// </summary>
        void SaveDataCheck(IList dataCheck);
        
        /// <summary>
        /// 获取业务期间
        /// </summary>
        /// <returns></returns>
        IList GetPeriodList();

        /// <summary>
        /// 期初体检-[期初检查]
        /// </summary>
        /// <param name="period">当前业务期间</param>
        void RunDataCheck(string period);

        /// <summary>
        /// 期初体检-[期初检查]
        /// </summary>
        /// <param name="period">当前业务期间</param>
        void RunDataCheck2(string period);

        /// <summary>
        /// 期初体检-[报表运行检查]
        /// </summary>
        /// <param name="period">当前业务期间</param>
        /// <param name="name">体检项名称</param>
        /// <returns></returns>
        IList RunDataCheckSR(string period,string name);
        /// <summary>
        /// 获取业务所需值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        object GetSessionValue(string key);


        #region 清除缓存
        /// <summary>
        /// 缓存清除
        /// </summary>
        void ClearSessionCache();
        
        /// <summary>
        /// 当前行业
        /// </summary>
        /// <returns></returns>
        string GetAccountIndustry();
        /// <summary>
        /// 当前账套
        /// </summary>
        /// <returns></returns>
        string GetBookID();
        /// <summary>
        /// 当前组织
        /// </summary>
        /// <returns></returns>
        string GetOrgID();

        #endregion

    }
}
