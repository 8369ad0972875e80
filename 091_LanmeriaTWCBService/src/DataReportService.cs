/*
 * Exposes collaboration, reporting, upload, partner-qualification, quotation and invite operations
 * as one service, and forwards every call to one of four business classes: CollaborationBp,
 * DataReportBP, UpLoadBP or InviteBp. The class has no fields, and each method builds a new
 * business object per call, so no state is shared between calls at this level. Arguments go
 * through unchanged, and results or exceptions come back as the callee produces them, so the order
 * in which callers use these methods is set only by the business classes.
 */
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.WCB.BP;
using Lanmeria.T.WCB.DTO;
using Lanmeria.T.WCB.DTO.Invite;
using Lanmeria.T.WCB.Interface;
using System;
using System.Collections.Generic;

namespace Lanmeria.T.WCB.Service
{
	/// <summary>
	/// 数据统计相关服务
	/// </summary>
	public class DataReportService : IDataReportService
	{
		/// <summary>
		/// 协同确认发货
		/// </summary>
		/// <param name="bizCode"></param>
		/// <param name="mobile"></param>
		/// <param name="dto"></param>
		public void ConfirmDelivery(string bizCode, string mobile, ConfirmDeliveryDTO dto)
		{
			// A fresh CollaborationBp is created here and in every later collaboration method, so
			// nothing set on one instance is visible to the next call.
			new CollaborationBp().ConfirmShipment(bizCode, mobile, dto);
		}

		/// <summary>
		/// 更新物流信息
		/// </summary>
		/// <param name="bizCode"></param>
		/// <param name="logisticsInfo"></param>
		public void UpdateLogisticsInfo(string bizCode, LogisticsInfo logisticsInfo)
		{
			new CollaborationBp().UpdateLogisticsInfo(bizCode, logisticsInfo);
		}

		/// <summary>
		/// Excel预览
		/// </summary>
		/// <param name="bizCode"></param>
		/// <param name="ID"></param>
		public string CreateExcelShare(string bizCode, int ID)
		{
			// The Excel, JPG and PDF preview methods differ only in which CollaborationBp method
			// they call; each returns that callee's string unchanged.
			return new CollaborationBp().CreateExcelShare(bizCode, ID);
		}

		/// <summary>
		/// JPG预览
		/// </summary>
		/// <param name="bizCode"></param>
		/// <param name="ID"></param>
		public string CreateJPGShare(string bizCode, int ID)
		{
			return new CollaborationBp().CreateJPGShare(bizCode, ID);
		}

		/// <summary>
		/// PDF预览
		/// </summary>
		/// <param name="bizCode"></param>
		/// <param name="ID"></param>
		public string CreatePDFShare(string bizCode, int ID)
		{
			return new CollaborationBp().CreatePDFShare(bizCode, ID);
		}

		/// <summary>
		/// 取消协同发货
		/// </summary>
		/// <param name="bizCode"></param>
		/// <param name="ID"></param>
		public void CancelShipment(string bizCode, int ID)
		{
			new CollaborationBp().CancelShipment(bizCode, ID);
		}
		/// <summary>
		/// 采购在途未收货
		/// </summary>
		public Dictionary<string, object> GetPurchaseUnReciveOutData()
		{
			// The dictionary comes straight from DataReportBP; this layer adds no keys and does no
			// filtering.
			return new DataReportBP().GetPurchaseUnReciveOutData();
		}

		/// <summary>
		/// 上传协同数据
		/// </summary>
		public void UpLoadCollaborationData()
		{
			// Takes no input, so what gets uploaded is decided entirely inside UpLoadBP.
			new UpLoadBP().UpLoadCollaborationData();
		}

		#region BCS同步批量创建合作伙伴
		public void Invite(List<BCSPlatformPartnerDTO> bCSPlatformPartnerDTOs, BCSPlatformAppEnum bCSPlatformAppEnum)
		{
			// The partner list and the platform enum are handed over together; no check for an
			// empty or null list happens here.
			new UpLoadBP().Invite(bCSPlatformPartnerDTOs, bCSPlatformAppEnum);
		}
		#endregion

		#region BCS同步批量解散合作伙伴
			public void CancelInvite(List<BCSPlatformPartnerContactDTO> bCSPlatformPartnerContactDTOs, BCSPlatformAppEnum bCSPlatformAppEnum)
		{
			// Receives contact DTOs rather than the partner DTOs that Invite takes.
			new UpLoadBP().CancelInvite(bCSPlatformPartnerContactDTOs, bCSPlatformAppEnum);
		}
		#endregion

		#region BCS同步解散组织
		public void DisbandOrganization()
		{
			new UpLoadBP().DisbandOrganization();
		}
		#endregion
		#region 查询合作伙伴资质信息
		public Dictionary<string, object> GetQualify(string mobile)
		{
			// The mobile number is the only lookup key passed to the qualification query.
			return new CollaborationBp().GetQualify(mobile);
		}
		#endregion
		#region 查询合作伙伴失效日期
		public Dictionary<string, DateTime> GetPartnerExpriteDate(string mobile)
		{
			return new CollaborationBp().GetPartnerExpriteDate(mobile);
		}
		#endregion
		#region 合作伙伴资质信息 保存
		public void UPQualify(string mobile, string fileName, string fileType, string fileSize, string filePath)
		{
			// File size and type arrive as strings and are forwarded without parsing.
			new CollaborationBp().UPQualify(mobile, fileName, fileType, fileSize, filePath);
		}
		#endregion

		#region    询价相关
		public void CreateQuotation(MiniProgramViewModelDataResponse response,string idpartner,string mobile)
		{
			new CollaborationBp().CreateQuotation(response,idpartner, mobile);
		}

		public MiniProgramViewModelDataResponse CalCulateTaxAmount(MiniProgramViewModelDataResponse response, string idpartner, string mobile)
		{
			// Returns whatever response object CollaborationBp gives back.
			return new CollaborationBp().CalCulateTaxAmount(response , idpartner, mobile) ;

		}

		/// <summary>
		/// 取消询价
		/// </summary>
		/// <param name="idQueryPrice"></param>
		/// <param name="idpartner"></param>
		public void CancleQuotation(int idQueryPrice, int idpartner)
		{

			 // The ids are ints here, while CreateQuotation and CalCulateTaxAmount take idpartner
			 // as a string.
			 new CollaborationBp().CancleQuotation(idQueryPrice, idpartner) ;

		}

		


		#endregion

		#region 合作伙伴 扩展能力
		/// <summary>
		/// 是否有邀请合作伙伴的权限
		/// </summary>
		/// <param name="partnerType"></param>
		/// <returns></returns>
		public bool HasInviteAuth(int partnerType)
		{
			// This is the only method that uses InviteBp.
			return new InviteBp().HasInviteAuth(partnerType);
		}
		#endregion
	}
}
