using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web.UI.HtmlControls;
using Enterprise.Tests.AA;
using Enterprise.Tests.Cloud;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.VCache.CacheInstance;
using Xunit;

namespace Enterprise.Tests.CommonPage
{
    /// <summary>
    /// The card designer's enum item page (055) adding items to an enumeration of the tests' enum service.
    /// </summary>
    public class RefFreeEnumItemEditTests
    {
        private static CommonPage_CardDesigner_RefFreeEnumItemEdit Add(string code, string name)
        {
            EnumItems.Added.Clear();
            EnumItems.Edited = new EnumObj { Id = "7", Name = "Brand", Title = "品牌" };
            EnumItems.Edited.Items.Add(new EnumItem { Code = "01", Name = "Abc", Position = 4 });
            EnumItems.Edited.Items.Add(new EnumItem { Code = "02", Name = "Old", Position = 2, IsDelete = 1 });
            using (AAPage.SignedIn())
            {
                var page = AAPage.Load<CommonPage_CardDesigner_RefFreeEnumItemEdit>("EnumName=Brand");
                Assert.Equal("品牌", page.Title);
                page.Get<HtmlInputText>("rtbCode").Value = code;
                page.Get<HtmlInputText>("rtbName").Value = name;
                typeof(CommonPage_CardDesigner_RefFreeEnumItemEdit).GetMethod("btnAdd_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { page, EventArgs.Empty });
                return page;
            }
        }

        [Fact]
        public void AnItemIsAddedLastWithAGeneratedCodeAndTheCachedEnumIsReadAgain()
        {
            EnumObj stale = new EnumObj { Name = "brand" };
            EnumCache.EnumList = new List<EnumObj> { stale };

            var page = Add("如果不输入编码，系统会自动生成。", " Ｘｙ ");

            EnumItem added = Assert.Single(EnumItems.Added);
            Assert.Equal(new object[] { "03", "Xy", 5, 1 }, new object[] { added.Code, added.Name, added.Position, added.IsExtend });
            Assert.Equal(new[] { "new03", "03", "Xy" }, new[] { page.strID, page.strCode, page.strName });
            Assert.Contains("saveRes.style.display='block'", page.Get<string>("strLoadJavaScript"));
            Assert.Equal("", page.Get<HtmlInputText>("rtbName").Value);
            EnumObj cached = Assert.Single(EnumCache.EnumList);
            Assert.NotSame(stale, cached);
            Assert.Equal(3, cached.Items.Count);
        }

        [Fact]
        public void ACodeOrNameInUseIsRefusedUnlessItsItemIsDeleted()
        {
            EnumCache.EnumList = new List<EnumObj>();
            Assert.True(Add("x", "ＡＢＣ").ClientScript.IsStartupScriptRegistered(typeof(CommonPage_CardDesigner_RefFreeEnumItemEdit), ""));
            Assert.Empty(EnumItems.Added);
            Assert.Empty(Add("01", "New").Get<string>("strLoadJavaScript"));
            Add("02", "Old");
            Assert.Equal("02", Assert.Single(EnumItems.Added).Code);
        }
    }
}
