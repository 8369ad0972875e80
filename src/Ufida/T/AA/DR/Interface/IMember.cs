using System.Collections;
using Ufida.T.AA.DR.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.DR.Interface
{
    /// <summary>
    /// 会员服务
    /// </summary>
    public interface IMember : IEntityService<MemberDTO>, IPrintCount<MemberDTO>, IEntityFindService<MemberDTO>
    {
        /// <summary>
        /// 向手机发送验证码
        /// </summary>
        string GetidentifyingCode(string phone);

        /// <summary>
        /// 以验证码取微信营销的 token
        /// </summary>
        string GetToken(string identifyingCode, string phone, string verify_key);

        /// <summary>
        /// The code the next member gets under the member code rule.
        /// </summary>
        string GetMemberCode(MemberDTO dto);

        /// <summary>
        /// The member's card code is free for a card of the member's type that can be written.
        /// </summary>
        bool CheckMemberCardType(string cardCode);

        /// <summary>
        /// The plain text of a stored (encrypted) balance.
        /// </summary>
        string DecryptString(string text);

        /// <summary>
        /// Enables the member (state 1636), and the members of the ids.
        /// </summary>
        MemberDTO Enabled(MemberDTO dto);

        void Enabled(IList ids);

        /// <summary>
        /// 挂失, 取消挂失
        /// </summary>
        MemberDTO RecordLoss(MemberDTO dto);

        MemberDTO UnRecordLoss(MemberDTO dto);

        /// <summary>
        /// 注销, 取消注销
        /// </summary>
        MemberDTO Logout(MemberDTO dto);

        void Logout(IList ids);

        MemberDTO UnLogout(MemberDTO dto);

        void UnLogout(IList ids);

        /// <summary>
        /// 注销储值: pays the member's stored balance back under the income item; for many
        /// members, the note of the payment made.
        /// </summary>
        MemberDTO LogoutBalanceStorage(MemberDTO dto, string idIncomeItem);

        void LogoutBalanceStorage(IList ids, string idIncomeItem, out int idTapgenNote);

        /// <summary>
        /// The records linked to the source voucher (the listed fields), before or after it in
        /// the chain (relationPosition).
        /// </summary>
        UFTable FindByRelation(string sourceVoucherId, string sourceVoucherType, string selectFields, string condition, int relationPosition);

        /// <summary>
        /// The member's row version.
        /// </summary>
        string GetMemberTS(string id);

        /// <summary>
        /// The member's id on the U member cloud.
        /// </summary>
        string GetUIDByMemberID(string idMember);

        /// <summary>
        /// Whether the U member cloud is in use.
        /// </summary>
        bool IsEnableUMember();

        /// <summary>
        /// The retail records of the member of the U member cloud id, downloaded from the cloud.
        /// </summary>
        UFTable DownLoadMemberRetail(string uid);

        /// <summary>
        /// Takes the purchase of the WeChat marketing cloud in; a BusinessException tells why it
        /// cannot be.
        /// </summary>
        void HandleWeChatMarketingBuyInfo();

        /// <summary>
        /// Updates the one column of the member of the imported DTO's code.
        /// </summary>
        void MemberColumnDataImport(MemberDTO dto, string columnField);

        /// <summary>
        /// Sends the members of the ids (values of the key field) to the marketing cloud; the
        /// result of the sync.
        /// </summary>
        object SyncUMember(string ids, string keyField);

        /// <summary>
        /// Marks the member's card of the code written, or to be written again.
        /// </summary>
        void UpdateIsWritedCard(string cardCode, object isRewrite);

        /// <summary>
        /// The rows of the query.
        /// </summary>
        UFDataTable search(string sql);

        /// <summary>
        /// 解绑或换绑云企业时清除 token 及非标报表口令
        /// </summary>
        void ClearTokenWhenRestoreAccount(string dataSource);
    }
}
