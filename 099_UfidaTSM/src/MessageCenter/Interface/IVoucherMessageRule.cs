/*
 * Declares the service contract for voucher message rules: paged and filtered queries that return
 * tables or DTO lists, single-rule lookups, create, update and delete operations, and several
 * SendMessage variants keyed either by rule id or by menu code and SendState. Filters are passed
 * as whereOql strings, and paging totals come back through out parameters.
 */
using System.Collections.Generic;
using System.Data;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.SM.Domain;
using Ufida.T.SM.DTO;
using Ufida.T.SM.MessageCenter.DTO;
using Ufida.T.SM.MessageTransfer.Interface;

namespace Ufida.T.SM.MessageCenter.Interface
{
    public interface IVoucherMessageRule
    {
        /// <summary>
        /// Returns one page and reports the overall row count and page count through the out
        /// parameters.
        /// </summary>
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);
        /// <summary>
        /// Pages the same way as FindPage, with selectFields choosing the columns returned.
        /// </summary>
        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);
        IList<VoucherMessageRuleDTO> FindList(string whereOql);
        IList<VoucherMessageRuleDTO> FindList(string selectField, string whereOql);
        VoucherMessageRuleDTO FindByIDNoDetail(string id);
        string GetSearchPlanXML(string id);
        IList<VoucherMessageRuleDTO> FindListOnlyID(string whereOql);
        UFTable FindTable(string whereOql);
        void Delete(VoucherMessageRuleDTO dto);
        void DeleteById(string id);
        void CreateBeforeDelete(VoucherMessageRuleDTO dto);
        void Update(VoucherMessageRuleDTO dto);
        void Create(VoucherMessageRuleDTO dto);
        VoucherMessageRuleDTO FindById(string id);
        bool IsSaveAfterSend(string menuCode);
        bool IsAuditAfterSend(string menuCode);
        void Create(VoucherMessageRuleDTO dto, string idVoucher);
        bool CheckMessageCodeOnly(string messageCode);
        void SendMessage(string idMessageRule, string whereOql);
        void SendMessage(string menuCode, SendState sendState, string id);
        /// <summary>
        /// InMailSMSs has the same name and type as the out value of CheckBeforeSendMessage, so
        /// that value can be passed on here.
        /// </summary>
        void SendMessage(string menuCode, SendState sendState, string id, string InMailSMSs);
        /// <summary>
        /// Returns a bool and also hands back the InMailSMSs string through an out parameter;
        /// menuCode may be omitted.
        /// </summary>
        bool CheckBeforeSendMessage(string voucherID, string dtoName, string code, out string InMailSMSs, string menuCode = "");
        /// <summary>
        /// dic is optional and defaults to null; SendMessageBySync and the third-party senders take
        /// the same fully qualified DTO type.
        /// </summary>
        void SendMessage(string menuCode, SendState sendState, Ufida.T.EAP.Domains.DTO dto, Dictionary<string, object> dic = null);
        void SendMessageBySync(string menuCode, SendState sendState, Ufida.T.EAP.Domains.DTO dto, Dictionary<string, object> dic = null);
        void DeleteListByMenuCdoe(string menuCode);

        DataTable GetDataTable(string sql);
        Dictionary<string, string> GetAccReceiversByMsgObjId(string msgObjecId);
        IList<string> GetSumPrintTptIdList(IList<Ufida.T.EAP.Print.DTO.PrintTemplateDTO> tptList);
        void UpdateForManualSendRule(VoucherMessageRuleDTO dto);
        string GetPartnerHeadAddr(string busiCode);
        void SendMessageByAsync(string menuCode, SendState sendState, string id);
        void SendMessageToThird(string menuCode, SendState sendState, ActionSource actionSource, Ufida.T.EAP.Domains.DTO dto);
        void SendMessageToThirdAsync(string menuCode, SendState sendState, ActionSource actionSource, Ufida.T.EAP.Domains.DTO dto);
        void SendMessageToThirdForAutoGenerator(string menuCode, SendState sendState, ActionSource actionSource, Ufida.T.EAP.Domains.DTO dto);
        void SendMessageToThirdForRest(string url, Ufida.T.EAP.Domains.DTO dto);
        /// <summary>
        /// Differs from the overload above only in leaving out ActionSource.
        /// </summary>
        void SendMessageToThirdAsync(string menuCode, SendState sendState, Ufida.T.EAP.Domains.DTO dto);
        /// <summary>
        /// Keyed by DataPushType rather than menu code, with a jsonwhere filter string and a
        /// delayTime value.
        /// </summary>
        void SendMessageToThirdExpand(DataPushType dataPushType, SendState sendState, string jsonwhere, int delayTime);
        bool IsExist(string code);
    }
}
