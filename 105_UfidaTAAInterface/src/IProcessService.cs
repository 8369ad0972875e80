using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// IProcessService 的摘要说明
	/// </summary>
    public interface IProcessService : IEntityService<ProcessDTO>, IPrintCount<ProcessDTO>, IEntityFindService<ProcessDTO>
    {
        UFTable FindByPage(out int totalCount, out int totalPage, string wheresql, int currentPageIndex, int pageSize);

        /// <summary>
        /// Takes no argument, unlike the partner GetInstance that takes a class id.
        /// </summary>
        ProcessDTO GetInstance();
        void Deletes(IList<object> ProcessIds);
		void DeletePatch(IList ProcessDTOs);
        /// <summary>
        /// Tells whether the process is referenced elsewhere; check it before removing the process.
        /// </summary>
        bool IsCited(ProcessDTO dto);

        IList FindList(string whereOql);
        UFTable FindTable(string whereOql);
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);
        /// <summary>
        /// Same paging totals as FindPage, with the returned columns chosen by selectFields.
        /// </summary>
        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// 校验列表中相同项并抛出异常
        /// </summary>
        /// <param name="sysId">工序id</param>
        /// <param name="name">工序名称</param>
        /// <param name="list">业务工序列表</param>
        /// <param name="porpertyValidate">工序属性限制得属性(以逗号分割)</param>
        /// <param name="porpertyNotice">提示信息属性(以逗号分割)</param>
        /// <param name="splitChar">以split得到的字段属性</param>
        void ValidateRepeatItemsWithException(string sysId, string name, IList<Ufida.T.EAP.Domains.DTO> list, string porpertyValidate, string porpertyNotice, char splitChar = ',');

        /// <summary>
        /// 校验列表中相同项并抛出异常
        /// </summary>
        /// <param name="list">业务工序列表</param>
        /// <param name="porpertyValidate">工序属性限制得属性(以逗号分割)</param>
        /// <param name="porpertyNotice">提示信息属性(以逗号分割)</param>
        /// <param name="splitChar">以split得到的字段属性</param>
        void ValidateRepeatItemsWithException(IList<Ufida.T.EAP.Domains.DTO> list, string porpertyValidate, string porpertyNotice, char splitChar = ',');

        /// <summary>
        /// 校验列表中相同项
        /// </summary>
        /// <param name="list">列表</param>
        /// <param name="porpertyValidate">属性限制得属性(以逗号分割)</param>
        /// <param name="porpertyNotice">提示信息属性(以逗号分割)</param>
        /// <param name="splitChar">以split得到的字段属性</param>

        Dictionary<string, IList<string>> ValidateRepeatItems(IList<Ufida.T.EAP.Domains.DTO> list, string porpertyValidate, string porpertyNotice,  char splitChar = ',');

        /// <summary>
        /// 设置首件检验控制方式默认值
        /// </summary>
        /// <param name="dto"></param>
        void SetFirstItemInspectionControlTypeSelect(ProcessDTO dto);

        /// <summary>
        /// 得到首件检验控制方式Text 转换为存储格式
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        string SetFICTypeValueIdToEnum(string ids);

        /// <summary>
        /// 得到首件检验控制方式存储格式 转换为Text
        /// </summary>
        /// <param name="enumItems"></param>
        /// <returns></returns>
        string SetFICTypeValueEnumToId(string enumItems);

        /// <summary>
        /// 得到首件检验控制方式Text 转换为存储格式
        /// </summary>
        /// <param name="names"></param>
        /// <returns></returns>
        string SetFICTypeValueNameToId(string names);

        /// <summary>
        /// 设置返显 首件检验控制方式
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        string SetFICTypeValueIdToName(string ids);

        /// <summary>
        /// 测试首件检验控制方式默认值
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        string SetFICTypeByPocessMode(string itemCode, string ids);
        /// <summary>
        /// 设置首件检验控制方式
        /// </summary>
        /// <param name="firstItemInspectionControlTypeSelectColumn"></param>
        void SetMultiUnqualifiedReasonSelectColumn(Ufida.T.EAP.SystemObject.TableColumnInfo firstItemInspectionControlTypeSelectColumn);
        /// <summary>
        /// 设置首件检验控制方式
        /// </summary>
        /// <param name="firstItemInspectionControlTypeSelectColumn"></param>
        void SetMultiUnqualifiedReasonSelectColumn(Ufida.T.EAP.SystemObject.MelverelGrid.TableColumnInfo firstItemInspectionControlTypeSelectColumn);
    }
}
