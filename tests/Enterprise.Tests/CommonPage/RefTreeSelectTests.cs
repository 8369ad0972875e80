using System.Data;
using System.Linq;
using Enterprise.Tests.AA;
using Ufida.T.EAP.Data;
using Xunit;

namespace Enterprise.Tests.CommonPage
{
    /// <summary>
    /// The tree reference control (056) loading its nodes from a reference's own SQL.
    /// </summary>
    public class RefTreeSelectTests
    {
        public class RefSets : ServiceAnswers
        {
            public static UFTable GetDataFromCustomQueryClause(string strSqlClause, string strText, string strWhere, string strDBAccount)
            {
                DataTable table = new DataTable();
                table.Columns.Add("ID");
                table.Columns.Add("Name");
                table.Columns.Add("Code");
                table.Columns.Add("IdParent");
                table.Rows.Add("1", "北京", "01", null);
                table.Rows.Add("2", "海淀", "0101", "1");
                return new UFTable(table);
            }
        }

        [Fact]
        public void WithoutLevelsTheRootListsEveryRowAndWithLevelsANodeItsChildren()
        {
            using (AAPage.SignedIn())
            {
                var control = new CommonPage_RefTreeSelect();
                var root = control.LoadTreeNodes("root", true, "", "", "", "false", "false", "", "false");
                Assert.Equal(new[] { "01\t北京", "0101\t海淀" }, root.Select(n => n.Text));
                Assert.True(root.All(n => n.IsLeaf));
                Assert.Equal("01", root[0].Attributes["TCode"]);

                Assert.Equal("01\t北京", Assert.Single(control.LoadTreeNodes("root", true, "", "", "", "false", "false", "", "true")).Text);
                var children = control.LoadTreeNodes("Area:1", true, "", "", "", "false", "false", "", "true");
                Assert.Equal("0101\t海淀", Assert.Single(children).Text);
                Assert.Equal("2", children[0].Value);
            }
        }
    }
}
