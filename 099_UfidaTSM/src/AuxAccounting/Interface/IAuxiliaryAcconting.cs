using System.Collections.Generic;
using System.Data;
using Ufida.T.EAP.DataStruct.Interface;
using Ufida.T.SM.AuxAccounting.DTO;

namespace Ufida.T.SM.AuxAccounting.Interface
{
    /// <summary>
    /// Most operations exist twice, once keyed by id and once by dto name:
    /// DeleteAuxiliaryAccountingByID and DeleteAuxiliaryAccounting, CheckApplyByID and CheckApply,
    /// SetApplyByID and SetApply. Both keys are strings, so passing a name where an id is expected
    /// still compiles. UpdateAuxiliaryAccounting is likewise overloaded for a (dtoName, title)
    /// rename and a whole-DTO update. GetAuxiliaryAccounts has no-argument, bool and string
    /// overloads; a null argument selects the string dataSource form, because bool cannot be null.
    /// The batch SetVisible is a separate member from SetVisble. The batch SetApply shares its name
    /// with the per-item SetApply, so the argument types alone decide which runs, and the batch
    /// forms return a list of strings.
    /// </summary>
    public interface IAuxiliaryAcconting
    {
        #region 获取辅助核算
        /// <summary>
        /// 获取辅助核算-R6
        /// </summary>
        /// <returns></returns>
        IList<AuxiliaryAccountingDTO> GetAuxiliaryAccounts();
        /// <summary>
        /// 下拉框是否应用-R6
        /// </summary>
        /// <param name="isApply"></param>
        /// <returns></returns>
        IList<AuxiliaryAccountingDTO> GetAuxiliaryAccounts(bool isApply);

        /// <summary>
        /// DataTable形式获取账套辅助核算-R6
        /// </summary>
        /// <returns></returns>
        DataTable GetAuxiliaryAccountTable();
        /// <summary>
        /// 返回账套数据-R7/不走接口直接查询返回-对象属性增删后，表结构也需要维护
        /// </summary>
        /// <returns></returns>
        IList<AuxiliaryAccountingDTO> GetAuxiliaryAccounts(string dataSource);

        #endregion
        #region 保存辅助核算
        /// <summary>
        /// 保存辅助核算-R6
        /// </summary>
        /// <param name="aaDTOs"></param>
        void SaveAuxiliaryAccounts(IList<AuxiliaryAccountingDTO> aaDTOs);
        #endregion

        #region 辅助核算改名-R6
        /// <summary>
        /// 辅助核算改名-R6
        /// </summary>
        /// <param name="DtoName"></param>
        /// <param name="Title"></param>
        /// <returns></returns>
        bool UpdateAuxiliaryAccounting(string DtoName, string Title);
        #endregion
        #region 新增核算项目-R6
        /// <summary>
        /// 新增核算项目-R6
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dtoName"></param>
        /// <param name="discription"></param>
        /// <returns></returns>
        bool AddAuxiliaryAccounting(string name, string dtoName, string discription);
        #endregion
        #region 修改核算项目-R6
        /// <summary>
        /// 修改核算项目-R6
        /// </summary>
        /// <param name="auxiliaryAccountingDTO"></param>
        /// <returns></returns>
        bool UpdateAuxiliaryAccounting(AuxiliaryAccountingDTO auxiliaryAccountingDTO);
        #endregion

        #region 根据Id删除辅助核算-R6
        /// <summary>
        /// 根据Id删除辅助核算-R6
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        bool DeleteAuxiliaryAccountingByID(string id);
        #endregion

        #region 根据名称删除辅助核算-R6
        /// <summary>
        /// 根据名称删除辅助核算-R6
        /// </summary>
        /// <param name="dtoName"></param>
        /// <returns></returns>
        bool DeleteAuxiliaryAccounting(string dtoName);

        #endregion
        #region 根据Id判断核算项目是否应用-R6
        /// <summary>
        /// 根据Id判断核算项目是否应用-R6
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        bool CheckApplyByID(string id);
        #endregion
        #region 根据名称判断核算项目是否应用-R6
        /// <summary>
        /// 根据名称判断核算项目是否应用-R6
        /// </summary>
        /// <param name="dtoName"></param>
        /// <returns></returns>
        bool CheckApply(string dtoName);
        #endregion

        #region 根据核算名称获取核算DTO-R6

        /// <summary>
        /// 根据核算名称获取核算DTO-R6
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        AuxiliaryAccountingDTO GetAuxiliaryAccountingDTOByName(string name);
        #endregion

        #region 设置应用及可见-R6
        /// <summary>
        /// 根据核算Id设置是否应用-R6
        /// </summary>
        /// <param name="id"></param>
        /// <param name="isApply"></param>
        void SetApplyByID(string id, bool isApply);
        /// <summary>
        /// 根据核算名称设置是否应用-R6
        /// </summary>
        /// <param name="dtoName"></param>
        /// <param name="isApply"></param>
        void SetApply(string dtoName, bool isApply);
        /// <summary>
        /// 根据核算名称设置是否可见-R6
        /// </summary>
        /// <param name="dtoNames"></param>
        /// <param name="isVisible"></param>
        void SetVisble(string dtoNames, bool isVisible);
        /// <summary>
        /// 设置自定义辅助核算可见-R6
        /// </summary>
        /// <param name="isVisible"></param>
        void SetUserDefinedVisible(bool isVisible);
        /// <summary>
        /// 判断辅助核算是否有被使用-R6
        /// </summary>
        /// <param name="auxaccName"></param>
        /// <returns></returns>
        bool IsAuxiliaryAccountingDictUsed(string auxaccName);

        /// <summary>
        /// 执行接口Ufida.T.SM.AuxAccounting.Interface.SetVisble-R6
        /// </summary>
        /// <param name="list"></param>
        /// <param name="sqlList"></param>
        /// <returns></returns>
        System.Collections.Generic.List<string> SetVisible(System.Collections.Generic.List<DataRow> list, Dictionary<string, int> sqlList);

        /// <summary>
        /// 执行接口Ufida.T.SM.AuxAccounting.Interface.SetApply-R6
        /// </summary>
        /// <param name="list"></param>
        /// <param name="sqlList"></param>
        /// <returns></returns>
        System.Collections.Generic.List<string> SetApply(System.Collections.Generic.List<DataRow> list, Dictionary<string, int> sqlList);
        #endregion
    }
}
