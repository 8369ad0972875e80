using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.UIP;
using Xunit;

namespace Enterprise.Tests.FormReport
{
    public class FormReportCommonTests : IDisposable
    {
        private readonly IDisposable session = new UserSession(Guid.NewGuid().ToString()).Register();

        public FormReportCommonTests()
        {
            FormReportServices.Clear();
        }

        public void Dispose()
        {
            session.Dispose();
        }

        [Fact]
        public void DealIdKeepsTheIdsOfTheListWithoutBlanks()
        {
            Assert.Equal(new[] { "a", "b" }, FormReportCommon.DealId(" a,,b, "));
            Assert.Empty(FormReportCommon.DealId(null));
        }

        [Fact]
        public void ExportedTemplatesAreZippedWithTheirKeyWordsAndTheBillData()
        {
            FormReportServices.Templates["t1"] = new ReportTemplateBasicDTO { TemplateID = "t1", Name = "资产负债表" };
            FormReportServices.Formats["t1"] = new ReportTemplateFormatDTO { TemplateData = new byte[] { 1 }, TemplateBilloneData = new byte[] { 7, 8 } };
            FormReportServices.Templates["t2"] = new ReportTemplateBasicDTO { TemplateID = "t2", Name = "利润表" };
            FormReportServices.Formats["t2"] = new ReportTemplateFormatDTO { TemplateData = new byte[] { 5 }, TemplateBilloneData = new byte[] { 0 } };
            FormReportServices.KeyWords["t1"] = new List<ReportKeyWordsDataDTO> { new ReportKeyWordsDataDTO { KeyName = "KeyYear", KeyValue = "2020" } };
            string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

            string name = string.Empty;
            var files = new FormReportCommon().CreateTemplateFile(new List<string> { "t1", "missing", "t2" }, root, string.Empty, ref name);
            string target = Path.Combine(root, name + ".zip");
            new FormReportCommon().BuildZipFile(files, root, ref target);

            Assert.EndsWith("_Template", name);
            Assert.Equal(new[] { Path.GetFileName(target) }, Directory.GetFiles(root).Select(Path.GetFileName));
            using (ZipArchive all = new ZipArchive(File.OpenRead(target)))
            {
                Assert.Equal(2, all.Entries.Count);
                using (ZipArchive one = new ZipArchive(all.Entries.Single(e => e.Name.EndsWith("_资产负债表.zip")).Open()))
                {
                    XmlDocument keys = new XmlDocument();
                    keys.Load(one.GetEntry("KeyWords.xml").Open());
                    Assert.Equal("资产负债表.cll", keys.DocumentElement.SelectSingleNode("DataFile").Attributes["FileName"].Value);
                    XmlNode item = keys.DocumentElement.SelectSingleNode("KeyItem");
                    Assert.Equal("KeyYear", item.Attributes["Name"].Value);
                    Assert.Equal("2020", item.InnerText);
                    MemoryStream data = new MemoryStream();
                    one.GetEntry("资产负债表.cll").Open().CopyTo(data);
                    Assert.Equal(new byte[] { 7, 8 }, data.ToArray());
                }
                using (ZipArchive other = new ZipArchive(all.Entries.Single(e => e.Name.EndsWith("_利润表.zip")).Open()))
                {
                    // A bill-control file of one byte is no file: the template's own data goes out.
                    MemoryStream data = new MemoryStream();
                    other.GetEntry("利润表.cll").Open().CopyTo(data);
                    Assert.Equal(new byte[] { 5 }, data.ToArray());
                }
            }
            Directory.Delete(root, true);
        }
    
        [Fact]
        public void SendEmailMailsTheReportFileOrRefusesAReportWithoutOne()
        {
            FormReportServices.Reports["r1"] = new ReportBasicDTO { ReportID = "r1", ReportName = "月报" };
            FormReportServices.ReportFormats["r1"] = new ReportFormatDTO { ReportID = "r1", FormatData = new byte[] { 1, 2, 3 } };
            // The page, once made, puts System.Web's configuration in place of the test domain's mail settings.
            FormReport_SendEmail page = new FormReport_SendEmail();
            new NoRequestAfterTestAttribute().Before(null);
            System.Net.Sockets.TcpListener receiver = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 28125);
            receiver.Start();
            System.Threading.Tasks.Task<string> received = System.Threading.Tasks.Task.Run(() => Receive(receiver));

            Assert.True(page.SendEmail("r1", "boss@127.0.0.1", "月报", "见附件"));
            string mail = received.Result;
            receiver.Stop();
            Assert.Contains("To: boss@127.0.0.1", mail);
            Assert.Contains("From: report@127.0.0.1", mail);
            Assert.Contains(Convert.ToBase64String(new byte[] { 1, 2, 3 }), mail);

            Assert.False(page.SendEmail("r2", "boss@127.0.0.1", "x", "x"));
        }

        /// <summary>
        /// One mail taken as an SMTP server takes it: its header and body as sent.
        /// </summary>
        private static string Receive(System.Net.Sockets.TcpListener receiver)
        {
            using (System.Net.Sockets.TcpClient client = receiver.AcceptTcpClient())
            using (StreamReader reader = new StreamReader(client.GetStream()))
            using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
            {
                System.Text.StringBuilder mail = new System.Text.StringBuilder();
                writer.WriteLine("220 127.0.0.1");
                for (string line = reader.ReadLine(); line != null && !line.StartsWith("QUIT"); line = reader.ReadLine())
                {
                    if (line.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 go on");
                        for (line = reader.ReadLine(); line != "."; line = reader.ReadLine())
                        {
                            mail.AppendLine(line);
                        }
                    }
                    writer.WriteLine("250 ok");
                }
                writer.WriteLine("221 bye");
                return mail.ToString();
            }
        }
    }
}
