using System.Collections.Generic; 
using Ufida.T.EAP.Interface; 
using System.Collections;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.PeriodSetting.DTO;
using Ufida.T.SM.DTO.CarryForward;
using PeriodDTO = Ufida.T.SM.PeriodSetting.DTO.PeriodDTO;

namespace Ufida.T.SM.CarryForward.Interface
{
    /// <summary>
    /// The PeriodDTO alias at the top of this file resolves to the PeriodSetting type, so
    /// CarryForward and Validate take that type. CheckDiskSpace spells out the DataStruct.Context
    /// PeriodDTO instead. These are different types, so one object cannot be passed to both. State
    /// also flows differently: CarryForward receives an IDictionary, whereas UnCarryForward hands
    /// back a string through an out parameter.
    /// </summary>
    public interface ICarryForward
    {
        /// <summary>
        /// 结转-R6
        /// </summary>
        /// <param name="srcAccoutDBInfo">原账套数据库连接信息</param>
        /// <param name="carryingPeriodDTO">要结转会计月DTO</param>
        /// <param name="targerAccountDBInfo">目标账套数据库连接信息</param>
        /// <param name="comingPeriodDTO">下一期间会计月DTO</param>
        /// <param name="state">状态</param> 
        /// <param name="srcAccountStruct">原账套</param>
        /// <param name="isCarryForwardDetail">R5是否将凭证明细结转</param>
        /// <param name="isCarryForwardDetailArap">是否将应收应付明细结转</param>
        void CarryForward(DBInfo srcAccoutDBInfo, PeriodDTO carryingPeriodDTO, DBInfo targerAccountDBInfo, PeriodDTO comingPeriodDTO, IDictionary state, AccountStruct srcAccountStruct, bool isCarryForwardDetail, bool isCarryForwardDetailArap);

        /// <summary>
        /// 验证-R6
        /// </summary>
        /// <param name="accoutDBInfo">账套数据库连接</param>
        /// <param name="periodDTO">要结转会计月DTO</param>
        /// <returns></returns>
        bool Validate(DBInfo accoutDBInfo, PeriodDTO periodDTO);

        /// <summary>
        /// 检查磁盘空间
        /// </summary>
        /// <param name="orinalAccount"></param>
        /// <param name="periodDTO"></param>
        /// <returns></returns>
        bool CheckDiskSpace(AccountStruct orinalAccount, Ufida.T.EAP.DataStruct.Context.PeriodDTO periodDTO);

        /// <summary>
        /// 反结转
        /// </summary>
        /// <param name="accoutDBInfo">账套数据库连接</param>
        /// <param name="state">状态</param>
        /// <returns></returns>
        bool UnCarryForward(DBInfo accoutDBInfo, out string state);

        bool SaveCarryForward(CarryForwardDTO carryForward);

        /// <summary>
        /// 获取当前正在结转的账套
        /// </summary>
        /// <returns></returns>
        List<CarryForwardDTO> GetCurrentCarryForward();

        List<CarryForwardDTO> GetCarryForwardLog(QueryParameters parameters);

        /// <summary>
        /// Counts by where text, while GetCarryForwardLogCount below counts by QueryParameters.
        /// </summary>
        int GetCarryForwardCount(string wheresql);

        /// <summary>
        /// 云服务-期间结转-保存日志-提示文本
        /// </summary>
        void CloudPeriodCarryForward();

        string CarryForwardDBService(CarryForwardDTO carryForward,string type);
        /// <summary>
        /// 发送异常邮件
        /// </summary>
        /// <param name="msg"></param>
        void SendErrorMail(string msg);

        /// <summary>
        /// 根据ID查结转日志
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        CarryForwardDTO GetCarryForwardById(int id);

        int GetCarryForwardLogCount(QueryParameters parameters);

        /// <summary>
        /// 结转前提示
        /// </summary>
        /// <param name="caccNum"></param>
        /// <returns></returns>
        string CheckBeforeSave(int caccNum);
        /// <summary>
        /// 取消结转
        /// </summary>
        /// <param name="id"></param>
        int CancelCarryForward(int id);

        /// <summary>
        /// Takes the account number as an int, whereas IsCarryForwardAccount below takes it as a
        /// string.
        /// </summary>
        string CheckCarryForward(int caccNum);

        string GetMinReserveCloudAccounts(int caccNum);
        bool RecoverFailedAccount(int id);
        bool UpdateCarryForwardProgress(string dsName, string msg);
        string CheckSave(CarryForwardDTO carryForward);
        /// <summary>
        /// 校验账套是否是结转账套
        /// </summary>
        /// <param name="accNum"></param>
        /// <returns></returns>
        bool IsCarryForwardAccount(string accNum); 
    }
}
