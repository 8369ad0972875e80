using System.Collections.Generic;
using System.Data;
using System.Linq;
using Enterprise.Tests.AA;
using Enterprise.Tests.Translate;
using Ufida.T.EAP.SystemObject;
using Xunit;

namespace Enterprise.Tests.CommonPage
{
    /// <summary>
    /// The card designer's list of vouchers that can refer to a field (057).
    /// </summary>
    public class RefVoucherListTests
    {
        [Fact]
        public void TheVoucherTreeIsListedWithoutTheHiddenVouchersOfTheMode()
        {
            TranslateVouchers.VoucherTree = new List<VoucherInfo>
            {
                new VoucherInfo { ID = 1, Name = "SaleOrder", Title = "销货单", DtoName = "SaleOrderDTO" },
                new VoucherInfo { ID = 2, Name = "GLDoc", Title = "凭证" },
                new VoucherInfo { ID = 3, Name = "PraVoucher", Title = "报销单" },
            };
            using (AAPage.SignedIn())
            {
                DataTable head = new DragDesign_RefVoucherList().GetVoucherList("false", "SaleOrder", "Qty");
                Assert.Equal(new[] { "SaleOrder|销货单|SaleOrderDTO|1", "PraVoucher|报销单||1" },
                    head.Rows.Cast<DataRow>().Select(r => r["Name"] + "|" + r["Title"] + "|" + r["DtoName"] + "|" + r["IdType"]));
                DataTable detail = new DragDesign_RefVoucherList().GetVoucherList("true", "SaleOrder", "Qty");
                Assert.Equal("SaleOrder", detail.Rows.Cast<DataRow>().Single()["Name"]);
            }
        }
    }
}
