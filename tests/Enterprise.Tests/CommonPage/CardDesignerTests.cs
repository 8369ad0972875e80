using System;
using System.Collections.Generic;
using Ufida.T.EAP.SystemObject;
using Xunit;

namespace Enterprise.Tests.CommonPage
{
    /// <summary>
    /// The card designer's services as the tests answer them: the DTO properties made are noted.
    /// </summary>
    public class CardDesignerServices : ServiceAnswers
    {
        public static readonly List<string> Created = new List<string>();

        public static void CreateDTOProperty(VoucherInfo voucher, string dtoName, UserDefineItemInfo item, bool isExtend)
        {
            if (dtoName == "Broken")
            {
                throw new InvalidOperationException("no such DTO");
            }
            Created.Add(voucher.Name + ":" + dtoName + ":" + item.FieldName);
        }

        // The table the table designer (077) edits, and the one it saves.
        public static Ufida.T.EAP.SystemObject.MelverelGrid.TableInfo Table, Saved;
        public static bool SavedWithGroups;

        public static Ufida.T.EAP.SystemObject.MelverelGrid.TableInfo GetTableInfo(string tableName)
        {
            return Table;
        }

        public static void SaveTableInfo(Ufida.T.EAP.SystemObject.MelverelGrid.TableInfo tableInfo, bool withColumnGroups)
        {
            Saved = tableInfo;
            SavedWithGroups = withColumnGroups;
        }

        public static string GetNextDefItemTitle(VoucherInfo voucher, string dtoName, string fieldName)
        {
            return dtoName + " item after " + fieldName;
        }

        public static string GetNextDefItemName(VoucherInfo voucher, string dtoName, string fieldName)
        {
            return fieldName + "1";
        }
    }

    /// <summary>
    /// The card designer's user-defined item page (025) as its AjaxPro methods run.
    /// </summary>
    public class ExtendUserDefineItemTests : IDisposable
    {
        private const string Item = "{\"FieldName\":\"pubuserdefnvc\"}";
        private readonly IDisposable session = AA.AAPage.SignedIn();

        public void Dispose()
        {
            session.Dispose();
        }

        private static List<string> Add(string voucherName, string dtoName, string type, string tabName, bool added = true)
        {
            CardDesignerServices.Created.Clear();
            Assert.Equal(added, new CommonPage_CardDesigner_ExtendUserDefineItem().AddUserDefItem(dtoName, voucherName, Item, type, tabName) == "1");
            return CardDesignerServices.Created;
        }

        [Fact]
        public void TheNextItemTakesTheTitleAndNameTheServiceGives()
        {
            UserDefineItemInfo item = new CommonPage_CardDesigner_ExtendUserDefineItem().GetCurrentDTO("SaleOrderDTO", "SaleOrder", Item);
            Assert.Equal(new[] { "SaleOrderDTO item after pubuserdefnvc", "pubuserdefnvc1" }, new[] { item.Title, item.FieldName });
        }

        [Fact]
        public void OnlyTheLedgerVouchersAlsoExtendTheirPairedDTO()
        {
            Assert.Equal(new[] { "SaleOrder:SaleOrderDTO:pubuserdefnvc" }, Add("SaleOrder", "SaleOrderDTO", "TabInfo", null));
            // A tab takes the paired voucher's own DTO; a table its table of the name, else its first body table.
            Assert.Equal(new[] { "GLDoc:GLDocDTO:pubuserdefnvc", "GLDoc:TarDoc:pubuserdefnvc" }, Add("GLDoc", "GLDocDTO", "TabInfo", null));
            Assert.Equal("GLReferenceDoc:TarLine:pubuserdefnvc", Add("GLReferenceDoc", "X", "TableInfo", "none")[1]);
        }

        [Fact]
        public void AFailedItemIsNotReportedAsAdded()
        {
            Assert.Empty(Add("GLDoc", "Broken", "TabInfo", null, false));
        }
    }

    /// <summary>
    /// The card designer's pages as the site serves them.
    /// </summary>
    [Collection("site")]
    public class CardDesignerPagesTests
    {
        private readonly Site site;

        public CardDesignerPagesTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void RefVoucherListPageHandsItsGridToTheScript()
        {
            string page = site.Get("057_part/src/RefVoucherList.aspx");
            Assert.Contains("sgRefSelectControl", page);
            Assert.Contains("ajaxpro/DragDesign_RefVoucherList,Enterprise.ashx", page);
        }

        [Fact]
        public void UserDefineItemPageOffersTheSourcesOfTheVoucherStyle()
        {
            string page = site.Get("025_part/src/ExtendUserDefineItem.aspx?VoucherStyle=5&Type=tableinfo&CanEditShow=0");
            Assert.Contains("id=\"ClassificationTr\"", page);
            Assert.Contains("value=\"Function\"", page);
            Assert.Contains("value=\"ImageAttach\"", page);
            Assert.Contains("id=\"ctVisible\" type=\"checkbox\" name=\"ctVisible\" disabled=\"disabled\"", page);

            // Bit 2 of the style hides the classification rows and the function source.
            page = site.Get("025_part/src/ExtendUserDefineItem.aspx?VoucherStyle=6");
            Assert.DoesNotContain("ClassificationTr", page);
            Assert.DoesNotContain("value=\"Function\"", page);
            Assert.DoesNotContain("ImageAttach", page);
        }
    }
}
