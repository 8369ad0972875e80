using Ufida.T.BAP.Base;
using Ufida.T.AA.DTO;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// 工厂日历应用服务接口
    /// </summary>
    public interface IFactoryCalendarService
    {
        /// <summary>
        /// 根据传入的年月查询状态
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <returns></returns>
        ResultBase GetDatesByYearMonth(int year, int month);
        /// <summary>
        /// 更新某年法定节假日
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        ResultBase UpdateStatutoryHolidayByYear(int year,int type);
        /// <summary>
        /// 批量设置
        /// </summary>
        /// <param name="batchSet"></param>
        /// <returns></returns>
        ResultBase BatchSetCalendar(BatchSet batchSet);
        /// <summary>
        /// 批量设置预览
        /// </summary>
        /// <param name="batchSet"></param>
        /// <returns></returns>
        ResultBase PreBatchSetCalendar(BatchSet batchSet);
        /// <summary>
        /// 设定某天工作状态
        /// </summary>
        /// <param name="factoryCalendarDTO"></param>
        /// <returns></returns>
        ResultBase UpdateDate(FactoryCalendarDTO factoryCalendarDTO);
        /// <summary>
        /// Reports the privilege check through ResultBase, like the other calendar calls, not
        /// through a bool.
        /// </summary>
        ResultBase HasPrivilegeByOperation(string operationName);
        /// <summary>
        /// When the flag is true, existing calendar data is removed before it is initialised again.
        /// </summary>
        void InitData(bool isDeleteIfExist);
        /// <summary>
        /// Creates calendar dates for the given year only when they are missing, so calling it
        /// again for the same year adds nothing.
        /// </summary>
        void CreateDateIfNotExist(int year);
    }
}
