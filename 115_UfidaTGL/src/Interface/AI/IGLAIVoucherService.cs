using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.VoucherExt.DTO;
using Ufida.T.GL.DTO.AI;
using Ufida.T.GL.DTO.AI.json;
using Ufida.T.GL.DTO.AI.DX;
using Ufida.T.SM.DTO;
using Ufida.T.EAP.Print.DTO;
using Ufida.T.GL.DTO.AI.Public;
using Ufida.T.BAP.Base.VoucherAPI;
using Ufida.T.GL.DTO.AI.json.Invoice;

namespace Ufida.T.GL.Interface.AI
{
    /// <summary>
    /// Service for AI-recognised invoice vouchers; it inherits the generic voucher operations and
    /// print counting for GLAIVoucherDTO.
    /// </summary>
    public interface IGLAIVoucherService : IVoucherService<GLAIVoucherDTO>, IPrintCount<GLAIVoucherDTO>
    {
        /// <summary>
        /// 根据发票回传信息创建发票信息
        /// </summary>
        /// <param name="glAIVoucherInvoiceDTO"></param>
        /// <returns>返回发票信息包括地址和附件数量</returns>
         List<object> CreateInvoice(GLAIVoucherInvoiceDTO glAIVoucherInvoiceDTO);

         /// <summary>
         /// Same as CreateInvoice, but invoiceIndex selects which invoice of the returned data is
         /// used.
         /// </summary>
         List<object> CreateInvoiceForHKJ(GLAIVoucherInvoiceDTO glAIVoucherInvoiceDTO, int invoiceIndex);
        

        /// <summary>
        /// 扫描发票，将发票数据存到aivoucher
        /// </summary>
        /// <param name="attachmentInfo">附件信息</param>
        /// <param name="gLAIVoucherAttachmentDTO">附件</param> 
        /// <param name="isScan">是否来自扫描，图片或者pdf</param>
        void ScanInvoice(AttachmentInfo attachmentInfo, GLAIVoucherAttachmentDTO gLAIVoucherAttachmentDTO, bool isScan);

        /// <summary>
        /// 扫描发票，将发票数据存到aivoucher
        /// </summary>
        /// <param name="attachmentInfo">附件信息</param>
        /// <param name="gLAIVoucherAttachmentDTO">附件</param> 
        /// <param name="isScan">是否来自扫描，图片或者pdf</param>
        /// <param name="importWay">导入方式，默认，发票当前日期，发票凭证日期</param>
        void ScanInvoice(AttachmentInfo attachmentInfo, GLAIVoucherAttachmentDTO gLAIVoucherAttachmentDTO, bool isScan, string importWay);


        /// <summary>
        /// whereOql is an OQL filter string, and metaData describes the columns to export.
        /// </summary>
        IList FindExportList(Dictionary<string, Object> metaData, string whereOql);

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="dtos"></param>
        /// <param name="param">预留</param>
        /// <returns></returns>
        Dictionary<string, object> ImportVoucher(IList dtos, Dictionary<string, object> param);

           

        /// <summary>
        /// Batch form of MakeAuth that works on voucher ids, not DTOs.
        /// </summary>
        string MakeAuths(List<string> docIds);

        /// <summary>
        /// 制单
        /// </summary>
        /// <returns></returns>
        string MakeAuth(GLAIVoucherDTO dto);

        /// <summary>
        /// Reverses MakeAuth for a single voucher.
        /// </summary>
        string UnMakeAuth(GLAIVoucherDTO dto);

        /// <summary>
        /// Batch form of UnMakeAuth that works on voucher ids.
        /// </summary>
        string UnMakeAuths(List<string> docIds);

        /// <summary>
        /// 审核
        /// </summary>
        /// <returns></returns>
        string Audit(List<string> docIds);

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        List<string> Delete(List<string> docIds);

        /// <summary>
        /// 弃审
        /// </summary>
        /// <returns></returns>
        string UnAudit(List<string> docIds);


        /// <summary>
        /// 获取进项发票的数量
        /// </summary>
        /// <returns></returns>
        IList<GLAIVoucherPurchase> GetPurchaseCount();

        /// <summary>
        /// 获取进项发票的数量
        /// </summary>
        /// <returns></returns>
        IList<GLAIVoucherPurchase> GetPurchaseCount2();

        /// <summary>
        /// 获取已使用的发票数量
        /// </summary>
        /// <param name="isFree">0收费、1免费</param>
        /// <returns></returns>
        int GetUsedCount(bool isFree);

        /// <summary>
        /// 支持时间段
        /// </summary>
        /// <param name="isFree"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        int GetUsedCountWithTime(bool isFree, DateTime beginTime, DateTime endTime);

        /// <summary>
        /// 添加发票扫描明细
        /// </summary>
        /// <param name="scanDetail"></param>
        void CreateScanDetail(GLAIScanDetail scanDetail);

        /// <summary>
        /// 更新发票扫描明细
        /// </summary>
        void UpdateScanDetail(string fphm, string fpdm, string message, string result);

        //发票查询，子发票二维码集合
        List<string> GetDxQrStr(EAP.Domains.DTO dto);

        //支持电子化发票
        bool IsEinvoicePurchase();

        //获取电子发票pdf名称列表
        List<String> GetDxInvoiceList();

        //电子发票开票
        List<string> CreateInvoiceByVoucher(EAP.Domains.DTO dto, string KPFS);
        /// <summary>
        /// Overload without KPFS, the invoice-issuing mode passed to the other overload.
        /// </summary>
        List<string> CreateInvoiceByVoucher(EAP.Domains.DTO dto);

        //直接下载的方式下载pdf
        List<string> QueryInvoice(QueryInvoiceConditionDTO queryInvoiceConditionDTO);

        /// <summary>
        /// 根据名称带入金税编码
        /// </summary>
        /// <param name="inventoryId"></param>
        /// <param name="inventroyName"></param>
        /// <returns></returns>
        List<String> UpdateJinShuiCodeByName(string inventoryId,String inventroyName);

        /// <summary>
        /// 获取发票查询url
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        string GetQueryUrl(object id);

        /// <summary>
        /// 获取发票识别结果
        /// </summary>
        /// <param name="bodyDTO"></param>
        /// <param name="purchaseCount"></param>
        /// <returns></returns>
        List<Object> InvoiceRecognizeFromFlatByFive(BodyDTO bodyDTO, int purchaseCount);

        /// <summary>
        /// 获取发票识别结果
        /// </summary>
        /// <param name="bodyDTO"></param>
        /// <param name="purchaseCount"></param>
        /// <returns></returns>
        List<Object> InvoiceRecognizeFromFlatByUrl(BodyDTO bodyDTO, int purchaseCount, AttachmentInfo attachmentInfo);

        /// <summary>
        /// 是否新税率
        /// </summary>
        /// <returns></returns>
        bool IsPurchaseNewTax();
        /// <summary>
        /// 订单模块验证唯一机读码
        /// </summary>
        /// <param name="reqIsexists"></param>
        /// <returns></returns>
        List<Tuple<object, object, bool>> IsExistsOrder(ReqIsexists reqIsexists);

        /// <summary>
        /// 检查网络
        /// </summary>
        string CheckNetWork();

        /// <summary>
        /// 电子发票开票新接口
        /// </summary>
        string CreateInvoiceForOuter(InvoiceOpenApi dto);

        /// <summary>
        /// 获取选中料号的金税信息
        /// </summary>
        GLAIVoucherPurchase GetPurchaseInfo(string productId);

        /// <summary>
        /// 报销定制
        /// </summary>
        void FunctionForXCBX();

        /// <summary>
        /// 带入订单金税信息主体模式
        /// </summary>
        /// <returns></returns>
        bool IsPurchaseInvoiceRequest();

        /// <summary>
        /// 是否已经上传过pdf，重复制单保留pdf
        /// </summary>
        bool IsUploadedPdf(string id);

        /// <summary>
        /// 查询专票接口状态轮询
        /// </summary>
        QueryInvoiceCheckResult QueryInvoiceCheck();

        /// <summary>
        /// 查询专票接口状态轮询，区分纳税人
        /// </summary>
        QueryInvoiceCheckResult QueryInvoiceCheck(string taxCode);

        /// <summary>
        /// 查询专票接口状态说明
        /// </summary>
        List<string> QueryInvoiceCheckDescribe(string ywlx);


        /// <summary>
        /// 发票环境检测
        /// </summary>
        string InvoiceEnviDetect();


        /// <summary>
        /// 转换为发票格式
        /// </summary>
        /// <param name="publicInvoice"></param>
        /// <returns></returns>
        GLAIVoucherDTO ConvertFromPublic(PublicInvoice publicInvoice);

        /// <summary>
        /// Returns one page of public invoices that match the condition.
        /// </summary>
        PublicInvoiceList GetPublicInvoice(PublicInvoiceListCondition condition);

        /// <summary>
        /// Creates AI vouchers from the public invoices selected by the same condition type as
        /// GetPublicInvoice.
        /// </summary>
        IList<object> CreateAIVoucherForPublic(PublicInvoiceListCondition condition);

        /// <summary>
        /// 查询电子档案系统返回发票信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        object SearchArchiveInfo(APIParamDTO param);

        /// <summary>
        /// Returns the access URL for a single public invoice.
        /// </summary>
        string GetPublicInvoiceUrl(string invoiceId);
    }
}
