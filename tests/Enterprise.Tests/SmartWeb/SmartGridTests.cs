using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using Smart.Web.UI.WebControls;
using Ufida.T.EAP.WebControls.Grid;
using Xunit;

namespace Enterprise.Tests.SmartWeb
{
    public class SmartGridTests
    {
        /// <summary>
        /// Runs build in an application domain set up as a web application's (Mono's ASP.NET
        /// reads its settings there), where it renders a page's grid; returns the markup.
        /// </summary>
        private static string RenderInPage(CrossAppDomainDelegate build)
        {
            AppDomain domain = Site.WebDomain("page", AppDomain.CurrentDomain.BaseDirectory);
            domain.DoCallBack(build);
            return (string)domain.GetData("html");
        }

        private static SmartGrid GridOnPage()
        {
            Page page = new Page();
            HttpContext.Current = new HttpContext(new HttpRequest("grid.aspx", "http://127.0.0.1/grid.aspx", ""), new HttpResponse(TextWriter.Null));
            SmartGrid grid = new SmartGrid { ID = "grid", RowHeaderVisible = true };
            page.Controls.Add(grid);
            grid.FrozenColumns.Add(new TextBoxColumn { ColumnName = "Code", HeaderText = "编码", Width = System.Web.UI.WebControls.Unit.Pixel(80) });
            grid.Columns.Add(new TextBoxColumn { ColumnName = "Amount", HeaderText = "金额", DataType = "System.Decimal", Scale = 2 });
            DataTable table = new DataTable();
            table.Columns.Add("Code", typeof(string));
            table.Columns.Add("Amount", typeof(decimal));
            table.Rows.Add("A<1>", 12.5m);
            table.Rows.Add("B2", -3m);
            grid.DataSource = table;
            return grid;
        }

        private static void Render(SmartGrid grid)
        {
            StringWriter html = new StringWriter();
            grid.RenderControl(new HtmlTextWriter(html));
            AppDomain.CurrentDomain.SetData("html", html.ToString());
        }

        private static void RenderRows()
        {
            Render(GridOnPage());
        }

        private static void RenderSecondPage()
        {
            SmartGrid grid = GridOnPage();
            grid.AllowPaging = true;
            grid.PageSize = 1;
            grid.CurrentPageIndex = 1;
            Render(grid);
        }

        private static void RenderPastLastPage()
        {
            SmartGrid grid = GridOnPage();
            grid.AllowPaging = true;
            grid.CurrentPageIndex = 1;
            Render(grid);
        }

        [Fact]
        public void RendersARowOfFrozenAndScrollingCellsForEachDataRow()
        {
            string html = RenderInPage(RenderRows);

            Assert.Contains("<TR  HEIGHT=\"30px\" class=\"rowStyle\" rowNo=0><td class=\"cellStyle\" value=\"12.5\"", html);
            Assert.Contains("rowNo=1>", html);
            Assert.Contains(">12.50</div>", html);
            // Negative amounts take the negative colour; frozen cells are encoded and numbered.
            Assert.Contains("style=\"color:red;\">-3.00</div>", html);
            Assert.Contains("<TD class=\"headerCellStyle\"><div>1</div></TD><TD class=\"frozenCellStyle\"><div>A&lt;1&gt;</div>", html);
            Assert.Contains("<div>2</div></TD><TD class=\"frozenCellStyle\"><div>B2</div>", html);
        }

        [Fact]
        public void TheScrollingHeaderStartsWhereTheFrozenColumnsEnd()
        {
            string html = RenderInPage(RenderRows);

            // Row header 35px + frozen column 80px.
            Assert.Contains("style=' margin-left:-115px;'", html);
            Assert.Contains("style=\" margin-left:115px;", html);
        }

        [Fact]
        public void PagingRendersOnlyTheRowsOfTheCurrentPage()
        {
            string html = RenderInPage(RenderSecondPage);
            Assert.Contains("-3.00", html);
            Assert.DoesNotContain("12.50", html);
            Assert.Contains("grid_div.pageCount=2", html);

            HttpException error = Assert.Throws<HttpException>(() => RenderInPage(RenderPastLastPage));
            Assert.Equal("当前页索引超出范围。", error.Message);
        }

        private static SmartGrid GridOfCodesAndQuantities()
        {
            SmartGrid grid = new SmartGrid();
            grid.Columns.Add(new TextBoxColumn { ColumnName = "Code" });
            grid.Columns.Add(new TextBoxColumn { ColumnName = "Qty", DataType = "System.Int32" });
            return grid;
        }

        [Fact]
        public void PostedRowsBecomeATableWithTheirRowStatesAndSelection()
        {
            SmartGrid grid = GridOfCodesAndQuantities();
            NameValueCollection post = new NameValueCollection
            {
                { "grid_d", "<data><row rowNo=\"0\" RowState=\"Unchanged\" Code=\"A\" Qty=\"1\"/><row rowNo=\"1\" RowState=\"Modified\" Code=\"B\" Qty=\"5\"/>"
                    + "<row rowNo=\"2\" RowState=\"Deleted\" Code=\"C\" Qty=\"3\"/><row rowNo=\"3\" RowState=\"Added\" Code=\"D\" Qty=\"4\"/></data>" },
                { "grid_m", "<data><row rowNo=\"1\" Code=\"B\" Qty=\"2\"/></data>" },
                { "grid_s", "<data><row rowNo=\"3\"/></data>" },
                { "grid_cv", "1;Qty;" },
            };

            grid.LoadPostData("grid", post);

            DataTable table = (DataTable)grid.DataSource;
            Assert.Equal(new[] { DataRowState.Unchanged, DataRowState.Modified, DataRowState.Deleted, DataRowState.Added },
                new[] { table.Rows[0].RowState, table.Rows[1].RowState, table.Rows[2].RowState, table.Rows[3].RowState });
            // A changed row keeps the value it was rendered with as its original.
            Assert.Equal(2, table.Rows[1]["Qty", DataRowVersion.Original]);
            Assert.Equal(5, table.Rows[1]["Qty"]);
            Assert.Equal("D", Assert.Single(grid.SelectedRows)["Code"]);
            Assert.Equal(1, grid.CurrentRowIndex);
            Assert.Equal("Qty", grid.CurrentColumnName);
        }

        [Fact]
        public void CutOffClientDataIsSkippedAndAHandlerMayReplaceIt()
        {
            SmartGrid grid = GridOfCodesAndQuantities();
            grid.LoadPostData("grid", new NameValueCollection { { "grid_d", "<data><row rowNo=\"0\" Code=\"A\"/>" } });
            Assert.Null(grid.DataSource);

            // A handler sees the posted data first and may replace it.
            grid.ClientDataParsing += (sender, e) => e.ClientData = "<data><row rowNo=\"0\" Code=\"Z\"/></data>";
            grid.LoadPostData("grid", new NameValueCollection { { "grid_d", "<data><row rowNo=\"0\" Code=\"A\"/></data>" } });
            Assert.Equal("Z", ((DataTable)grid.DataSource).Rows[0]["Code"]);
        }
    }
}
