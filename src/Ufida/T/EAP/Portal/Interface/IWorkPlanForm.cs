using Ufida.T.EAP.Data;
using Ufida.T.EAP.Portal.DTO.WorkPlanForm;

namespace Ufida.T.EAP.Portal.Interface
{
    /// <summary>
    /// 工作计划表单服务：一个模块（Sales、Purchase、GL…）的常用单据、常用报表和日常查询。
    /// </summary>
    public interface IWorkPlanForm
    {
        /// <summary>
        /// The forms of the module's list, one row each with its Code, Name and RequestUrl.
        /// </summary>
        UFTable GetWorkPlatFormList(string name, ListType listType);

        /// <summary>
        /// The same lists, named as the module diagram page names them.
        /// </summary>
        UFTable GetWorkPlatFormList(string name, WorkPlanForm.ListType listType);
    }
}
