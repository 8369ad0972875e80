using System;
using Ufida.T.EAP.Print.DTO.ApiRequest;
using Ufida.T.EAP.Print.DTO.PrintDTO;

namespace Ufida.T.EAP.Print.Interface
{
    /// <summary>
    /// 云打印服务
    /// </summary>
    public interface ICloudPrintService
    {
        /// <summary>
        /// These handheld-device entry points return object, so callers must know the concrete
        /// shape the implementation produces.
        /// </summary>
        object GetPrinters4PDA();
        object GetTemplates4PDA(string BizCode);
        /// <summary>
        /// Prints one voucher, identified by business code and voucher ID, without the caller
        /// choosing a template.
        /// </summary>
        object DirectPrint4PDA(string BizCode, string VoucherID);
        /// <summary>
        /// Looks up a cloud print job by the job ID that the printing call handed back.
        /// </summary>
        object QueryPrintJob(string jobid);
        object GetPrintCountInfo(string bizCode, string voucherID);
        /// <summary>
        /// Takes its arguments packed into a single string rather than as typed parameters.
        /// </summary>
        object GetBillOneTaskAll(string stparam);

        /// <summary>
        /// 一键打印
        /// </summary>
        /// <param name="stparam"></param>
        /// <returns></returns>
        object CPS_DirectPrint(string stparam);
        /// <summary>
        /// 查询打印机
        /// </summary>
        /// <returns></returns>
        object CPS_QueryPrinters();

        /// <summary>
        /// Submits a cloud print job described by a CloudPrintJob.
        /// </summary>
        object PrintJob(CloudPrintJob printJobInfo);
        /// <summary>
        /// 获取打印模版Id和支持的打印配置信息
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="voucherName"></param>
        /// <param name="printClass"></param>
        /// <returns></returns>
        Tuple<string, string> GetPrintTemplateIdAndCfg(string userId, string voucherName, string printClass);

        /// <summary>
        /// 导出文件
        /// </summary>
        /// <param name="exportParam"></param>
        /// <returns></returns>
        string ExportFile(CloudExportParam exportParam);

        /// <summary>
        /// 随机获取一个云打印用户Id
        /// </summary>
        /// <returns></returns>
        string GetRandomCloudUserId();
        /// <summary>
        /// Maps a cloud print user ID back to a user ID in this system; the reverse of the IDs
        /// handed out by GetRandomCloudUserId.
        /// </summary>
        string GetUserId(string cloudUserId);
    }

}
