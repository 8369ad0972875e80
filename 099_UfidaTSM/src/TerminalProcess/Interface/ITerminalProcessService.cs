using System.Collections.Generic;
using Ufida.T.BAP.Base.TerminalProcess;
using Ufida.T.SM.PeriodSetting.DTO;

namespace Ufida.T.SM.TerminalProcess.Interface
{
    /// <summary>
    /// 结账总实现
    /// </summary>
    public interface ITerminalProcessService
    {
        /// <summary>
        /// 系统期末处理序列化客户端与DB端交互信息通用服务
        /// </summary>
        /// <param name="precessType">处理模块</param>
        /// <param name="periodDTO">当前结账会计年、会计期信息</param>
        /// <param name="options">处理选项</param>
        /// <returns></returns>
        bool TerminalProcess(string precessType, PeriodDTO periodDTO, IDictionary<string, bool> options);

        /// <summary>
        /// 反结账执行
        /// </summary>
        /// <param name="precessType">反结账处理类型</param>
        /// <param name="periodDTO">当前会计年、会计期信息</param>
        /// <param name="options">反结账处理选项</param>
        /// <returns></returns>
        bool UnTerminalProcess(string precessType, PeriodDTO periodDTO, IDictionary<string, bool> options);

        /// <summary>
        /// 获取结账/反结账执行结果状态
        /// </summary>
        /// <param name="precessType">期末处理模块</param>
        /// <param name="isTerminalProcess">true:结账,false:反结账</param>
        /// <returns></returns>
        TerminalProcessState GetExcuteState(string precessType, bool isTerminalProcess);

        /// <summary>
        /// 结账执行前进行校验，结账校验
        /// </summary>
        /// <param name="IsValidateStop"></param>
        /// <param name="precessType">校验类型</param>
        /// <param name="periodDTO">当前会计年、会计期信息</param>
        /// <param name="options">处理选项</param>
        /// <returns></returns>
        bool TerminalProcessValidate(bool IsValidateStop, string precessType, PeriodDTO periodDTO, IDictionary<string, bool> options);

        /// <summary>
        /// 结账执行操作
        /// </summary>
        /// <param name="precessType">校验类型</param>
        /// <param name="periodDTO">当前会计年、会计期信息</param>
        /// <param name="options">处理选项</param>
        bool TerminalProcessOperate(string precessType, PeriodDTO periodDTO, IDictionary<string, bool> options);
    }
}
