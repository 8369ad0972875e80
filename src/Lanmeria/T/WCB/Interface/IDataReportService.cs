using System;
using System.Collections.Generic;
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.WCB.DTO;
using Lanmeria.T.WCB.DTO.Invite;

namespace Lanmeria.T.WCB.Interface
{
    /// <summary>
    /// 数据统计相关服务
    /// </summary>
    public interface IDataReportService
    {
        /// <summary>
        /// Whether partners of this type may be invited.
        /// </summary>
        bool HasInviteAuth(int partnerType);

        /// <summary>
        /// 邀请合作伙伴: creates the partners, each with its contacts, on the platform application.
        /// </summary>
        void Invite(List<BCSPlatformPartnerDTO> bCSPlatformPartnerDTOs, BCSPlatformAppEnum bCSPlatformAppEnum);

        /// <summary>
        /// 取消邀请: removes the contacts from the platform application.
        /// </summary>
        void CancelInvite(List<BCSPlatformPartnerContactDTO> bCSPlatformPartnerContactDTOs, BCSPlatformAppEnum bCSPlatformAppEnum);

        /// <summary>
        /// 解散组织: dissolves the account's organisation on the platform.
        /// </summary>
        void DisbandOrganization();

        /// <summary>
        /// 协同确认发货
        /// </summary>
        void ConfirmDelivery(string bizCode, string mobile, ConfirmDeliveryDTO dto);

        /// <summary>
        /// 更新物流信息
        /// </summary>
        void UpdateLogisticsInfo(string bizCode, LogisticsInfo logisticsInfo);

        /// <summary>
        /// Excel预览: the address of the shared Excel file of the voucher.
        /// </summary>
        string CreateExcelShare(string bizCode, int ID);

        /// <summary>
        /// JPG预览
        /// </summary>
        string CreateJPGShare(string bizCode, int ID);

        /// <summary>
        /// PDF预览
        /// </summary>
        string CreatePDFShare(string bizCode, int ID);

        /// <summary>
        /// 取消协同发货
        /// </summary>
        void CancelShipment(string bizCode, int ID);

        /// <summary>
        /// 采购在途未收货
        /// </summary>
        Dictionary<string, object> GetPurchaseUnReciveOutData();

        /// <summary>
        /// 上传协同数据
        /// </summary>
        void UpLoadCollaborationData();

        /// <summary>
        /// 查询合作伙伴资质信息
        /// </summary>
        Dictionary<string, object> GetQualify(string mobile);

        /// <summary>
        /// 查询合作伙伴失效日期
        /// </summary>
        Dictionary<string, DateTime> GetPartnerExpriteDate(string mobile);

        /// <summary>
        /// 合作伙伴资质信息 保存
        /// </summary>
        void UPQualify(string mobile, string fileName, string fileType, string fileSize, string filePath);

        /// <summary>
        /// 询价: creates the quotation of the partner from the voucher's data.
        /// </summary>
        void CreateQuotation(MiniProgramViewModelDataResponse response, string idpartner, string mobile);

        /// <summary>
        /// The voucher's data with its tax amounts calculated.
        /// </summary>
        MiniProgramViewModelDataResponse CalCulateTaxAmount(MiniProgramViewModelDataResponse response, string idpartner, string mobile);

        /// <summary>
        /// 取消询价
        /// </summary>
        void CancleQuotation(int idQueryPrice, int idpartner);
    }
}
