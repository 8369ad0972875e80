using System;
using System.Configuration;
using System.IO;
using System.Net.Configuration;
using System.Net.Mail;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.Interface;

namespace Ufida.T.TUFO.FormReport.UIP
{
    /// <summary>
    /// 发送邮件: the page that sends a report (ReportId of the address) by e-mail, its file
    /// attached, as the site's mail settings (system.net/mailSettings) deliver it: through their SMTP
    /// server, or as a file in their pickup folder.
    /// </summary>
    public class SendEmailControler : FormReportControlerBase
    {
        /// <summary>
        /// 报表ID
        /// </summary>
        protected string reportId = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            InitForm();
        }

        protected override void InitForm()
        {
            if (CurrentUser == null)
            {
                HandleException();
            }
            reportId = HttpGetter.GetString("ReportId");
            AjaxPro.Utility.RegisterTypeForAjax(GetType());
        }

        /// <summary>
        /// 发送报表: false when the report or its file is not found.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public bool SendEmail(string reportId, string mailTo, string subject, string body)
        {
            IReportInterface reportService = ServiceFactory.getService() as IReportInterface;
            ReportBasicDTO report = reportService.GetReportBasicByID(reportId);
            ReportFormatDTO format = reportService.GetReportFormatByID(reportId);
            if (report == null || format == null || format.FormatData == null)
            {
                return false;
            }
            using (MailMessage message = new MailMessage())
            using (SmtpClient smtp = new SmtpClient())
            {
                // The pickup folder of the settings, under the site's root where it is relative: the
                // client takes only a full path (and Mono's reads neither it nor the delivery method).
                SmtpSection settings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                if (settings != null && settings.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                {
                    smtp.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    smtp.PickupDirectoryLocation = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings.SpecifiedPickupDirectory.PickupDirectoryLocation)).FullName;
                }
                message.To.Add(mailTo);
                message.Subject = subject;
                message.Body = body;
                message.Attachments.Add(new Attachment(new MemoryStream(format.FormatData), report.ReportName + ".cll"));
                smtp.Send(message);
            }
            return true;
        }
    }
}
