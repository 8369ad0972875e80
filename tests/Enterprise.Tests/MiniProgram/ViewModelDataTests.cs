using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Aspose.Cells;
using Lanmeria.T.MiniProgram.BP;
using Lanmeria.T.MiniProgram.Model;
using Xunit;

namespace Enterprise.Tests.MiniProgram
{
    /// <summary>
    /// The rules of the mini-program voucher BPs (086) that their services' tests don't reach: the
    /// handler a voucher type gets, and the rows a voucher list is exported as.
    /// </summary>
    public class ViewModelDataTests
    {
        [Fact]
        public void UnknownOrMissingVoucherTypeGivesNoRowsAndNoHandler()
        {
            Assert.Empty(new ViewModelDataBP().Query(null));
            Assert.Empty(new ViewModelDataBP().Query(new MiniProgramViewModelDataRequest { VoucherTypeInfo = new VoucherTypeInfo { Code = "XX01" } }));
            Assert.Null(new ViewModelDataBP().GetBP(""));
        }

        [Fact]
        public void DetailLineKeepsTheFractionOfItsQuantity()
        {
            Assert.Equal(2.5m, Newtonsoft.Json.JsonConvert.DeserializeObject<MiniProgramDetailViewModel>("{\"Quantity\":2.5}").Quantity);
        }

        [Fact]
        public void ExportRepeatsTheHeaderOnEveryDetailLineAndLeavesOutHiddenColumns()
        {
            var voucher = new MiniProgramViewModelDataResponse
            {
                VoucherCode = "SO-1", PartnerName = "Acme",
                DynamicPropertyKeys = new ArrayList { "pubuserdefdecm1" }, DynamicPropertyValues = new ArrayList { "3.14159" },
                MiniProgramViewModelDetailResponses = new List<MiniProgramViewModelDetailResponse>
                {
                    new MiniProgramViewModelDetailResponse { InventoryName = "Bolt", DynamicPropertyKeys = new ArrayList(), DynamicPropertyValues = new ArrayList() },
                    new MiniProgramViewModelDetailResponse { InventoryName = "Nut", DynamicPropertyKeys = new ArrayList(), DynamicPropertyValues = new ArrayList() },
                },
            };
            var empty = new MiniProgramViewModelDataResponse { VoucherCode = "SO-2", MiniProgramViewModelDetailResponses = new List<MiniProgramViewModelDetailResponse>() };
            Func<string, string, bool, ViewModelDisplayItem> item = (group, name, display) => new ViewModelDisplayItem { groupCode = group, name = name, canDisplay = true, display = display, precision = 2 };
            var solution = new ViewModelDisplaySolution
            {
                items = { item("Header", "VoucherCode", true), item("Header", "PartnerName", false), item("Header", "VoucherAuditState", true), item("Header", "pubuserdefdecm1", true), item("Detail", "InventoryName", true) },
            };
            var workbook = new Workbook();
            using (MiniProgramAccount.SignedIn())
            {
                new ViewModelDataBP().GetBP("SA03").SetCellValue(1, 0, new[] { "VoucherAuditState" }, workbook.Worksheets[0],
                    new MiniProgramViewModelDataListResponse { MiniProgramViewModelDataResponses = new List<MiniProgramViewModelDataResponse> { voucher, empty } }, solution);
            }
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            workbook.Save(file);

            XNamespace main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            XDocument sheet;
            using (ZipArchive package = new ZipArchive(File.OpenRead(file)))
            {
                sheet = XDocument.Load(package.GetEntry("xl/worksheets/sheet1.xml").Open());
            }
            File.Delete(file);
            var rows = sheet.Descendants(main + "row").Select(r => (string)r.Attribute("r") + ":" + string.Join("|", r.Descendants(main + "t").Select(t => t.Value))).ToArray();
            Assert.Equal(new[] { "2:SO-1|3.14|Bolt", "3:SO-1|3.14|Nut" }, rows);
        }
    }
}
