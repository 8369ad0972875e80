/*
 * Declares the sync operations between this system and the CC side. They cover a per-solution sync
 * status to read and write, dictionary-driven message sending, a bank account callback, and
 * direct-link sending of a TplusToCCDataDTO. Paged download logs, their enum items, and resending
 * for a DTO name are also here.
 */
using System.Collections.Generic;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MiddlewareService;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.AA.DTO.SyncData;

namespace Ufida.T.AA.Interface
{
    public interface ISyncTplusDataService
    {
        bool IsBCNewRetailHasOpen();
        /// <summary>
        /// The outer dictionary is keyed by string, and each value is a further string-to-int
        /// dictionary.
        /// </summary>
        void SendMessgeByDic(string solutionName, Dictionary<string, Dictionary<string, int>> param);
        /// <summary>
        /// Takes a CCToTCBankAccountDTO and hands the caller back a plain string.
        /// </summary>
        string BankAccountCallBack(CCToTCBankAccountDTO ccToTCBankAccountDTO);



        /// <summary>
        /// 获得同步数据状态
        /// </summary>
        /// <param name="solutionName"></param>
        /// <returns></returns>
        string GetSyncDataInitStatus(string solutionName);

        /// <summary>
        /// 更新同步数据状态
        /// </summary>
        /// <param name="solutionName"></param>
        /// <param name="status"></param>
        void UpdateSyncDataInitStatus(string solutionName,string status);

        /// <summary>
        /// Both the DTO name and the id are passed as strings, not as typed keys.
        /// </summary>
        bool IsCurrentIDInSyncTable(string dtoName, string Id);

        /// <summary>
        /// transactionType is free text rather than an enum, so the caller must supply the exact
        /// value the implementation expects.
        /// </summary>
        DirectLinkResultDTO CCDirectLinkSendParam(TplusToCCDataDTO syncDataDTO,  string solutionName, string transactionType);


        /// <summary>
        /// 下载日志
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        SearchCCSyncLogResult GetCCDownSyncLogResult(string dtoName, long pageNo, long pageSize);

        /// <summary>
        /// 获取下载日志的枚举数据
        /// </summary>
        /// <returns></returns>
        List<EnumItem> GetCCDownSyncEnumItems(string solutionName);

        /// <summary>
        /// 重新发送数据
        /// </summary>
        /// <param name="dtoName">实体名称</param>
        void ReSyncDownLoad(string dtoName);
    }
}
