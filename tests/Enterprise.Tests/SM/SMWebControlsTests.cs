using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Portal.Interface.Functions;
using Ufida.T.SM.SMWebControls;
using Ufida.T.SM.SMWebControls.Diagram;
using Xunit;

namespace Enterprise.Tests.SM
{
    /// <summary>
    /// 103's controls on a page. The portal and menu services they ask are answered by the service
    /// stand-in: an empty menu (no code, name or url), and no menu code visible.
    /// </summary>
    public class SMWebControlsTests
    {
        /// <summary>
        /// Runs render in an application domain set up as a web application's, with arg at hand;
        /// returns the markup.
        /// </summary>
        private static string RenderInPage(CrossAppDomainDelegate render, string arg = null)
        {
            AppDomain domain = Site.WebDomain("page", AppDomain.CurrentDomain.BaseDirectory);
            domain.SetData("arg", arg);
            domain.DoCallBack(render);
            return (string)domain.GetData("html");
        }

        private static void RenderOnPage(Control control)
        {
            HttpContext.Current = new HttpContext(new System.Web.Hosting.SimpleWorkerRequest("page.aspx", "", TextWriter.Null));
            new Page { AppRelativeVirtualPath = "~/page.aspx" }.Controls.Add(control);
            StringWriter html = new StringWriter();
            control.RenderControl(new HtmlTextWriter(html));
            AppDomain.CurrentDomain.SetData("html", html.ToString());
        }

        /// <summary>
        /// Diagram arg of ~/arg.xml, as the pages set it up: DiagramName and ConfigPath.
        /// </summary>
        private static void RenderDiagram()
        {
            string name = (string)AppDomain.CurrentDomain.GetData("arg");
            // The session the site's sign-in gives a page; the control asks its services under it.
            new UserSession(Guid.NewGuid().ToString()).Register();
            RenderOnPage(new Diagram { ID = "diag", DiagramName = name, ConfigPath = "~/" + name + ".xml" });
        }

        private static string DrawDiagram(string name, string xml)
        {
            // The control reads its config file as GB2312.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".xml"), xml, Encoding.GetEncoding("GB2312"));
            return RenderInPage(RenderDiagram, name);
        }

        [Fact]
        public void DiagramDrawsTheBoxesAndArrowsOfTheNamedDiagram()
        {
            string html = DrawDiagram("PU", "<BusiDiagrames ImagePath=\"img/\" DisabledImagePath=\"img/off/\" ArrowPath=\"arrow/\">"
                + "<BusiDiagrame Name=\"SA\"><Photos><Photo Code=\"\" Url=\"sa.aspx\" Left=\"\" Top=\"\" ImgName=\"sa.png\" Style=\"\" Text=\"Cancel\"/></Photos></BusiDiagrame>"
                + "<BusiDiagrame Name=\"PU\"><Photos>"
                + "<Photo Code=\"\" Url=\"pu/order.aspx\" Left=\"120\" Top=\"40\" ImgName=\"order.png\" Style=\"width:90px;\" Text=\"Attention\" IsOpenWindow=\"true\"/>"
                + "<Photo Code=\"PU01\" Url=\"\" Left=\"\" Top=\"\" ImgName=\"in.png\" Style=\"\" Text=\"Cancel\"/>"
                + "</Photos><Arrows><Arrow Width=\"12\" Height=\"8\" Top=\"30\" Left=\"100\" ImgName=\"r.png\"/></Arrows></BusiDiagrame></BusiDiagrames>");

            Assert.Equal("<div class=\"DiaEle\" id=\"div_\" code=\"\" url=\"pu/order.aspx\" tabText=\"Attention\" style=\"width:90px;top:40px;left:120px;background:url(img/order.png) no-repeat;\" onclick=\"DiaEleOnclick2Open(this)\"><em></em><span>Attention</span></div>"
                // A box without a url whose menu the menu service gives empty (no code, no url) is inert.
                + "<div class=\"DiaEle_NOE\" tabText=\"\" style=\"background:url(img/in.png) no-repeat;\"><em></em><span>Cancel</span></div>"
                + "<img class=\"DiaImg\" src=\"arrow/r.png\" style=\"top:30px;left:100px;\" width='12px' height='8px' />", html);
        }

        [Fact]
        public void MultiSkinsDiagramsHighlightOnlyBoxesWithAVisibleSubItem()
        {
            string html = DrawDiagram("ME", "<BusiDiagrames Style=\" multiSkins \"><BusiDiagrame Name=\"ME\">"
                + "<Title Text=\"零售流程\" Top=\"5\" ClassName=\"t-title\"/><Photos>"
                + "<Photo Code=\"ME01\" Url=\"me01.aspx\" IconName=\"sale\" ClassName=\"big\" MustHighlight=\"true\" Text=\"Attention\"/>"
                + "<Photo Code=\"ME02\" MustHighlight=\"true\" Text=\"Cancel\"><Items><Item Code=\"ME03\" Url=\"\" Text=\"Cancel\"/></Items></Photo>"
                + "<Photo Text=\"Cancel\"/>"
                + "</Photos><Arrows><Arrow ClassName=\"right\" Width=\"20\"/></Arrows></BusiDiagrame></BusiDiagrames>");

            Assert.Equal("<div class=\"t-title\" style=\"top:5px;\">零售流程</div>"
                + "<div class=\"t-dia-ele big\" id=\"div_\" code=\"\" url=\"me01.aspx\" tabText=\"\" style=\"\" onclick=\"DiaEleOnclick(this)\"><em class=\"ticonfont ticonfont-sale\"></em><span>Attention</span></div>"
                // Its one sub-item is not shown by the portal: disabled, though it must be highlighted.
                + "<div class=\"t-dia-eleNoe \" id=\"div_\" code=\"\" url=\"\" tabText=\"\" style=\"disabled:true;\" onclick=\"\"><em class=\"ticonfont ticonfont-\"></em><span>Cancel</span></div>"
                // No code, url or sub-items: an inert box.
                + "<div class=\"t-dia-eleNoe \" tabText=\"Cancel\" style=\"\"><em class=\"ticonfont ticonfont-\"></em><span>Cancel</span></div>"
                + "<span class=\"t-arrows right\" style=\"width:20px;\"  ></span>", html);
        }

        [Fact]
        public void ReferencedDiagramsFollowWithTheMainImagePathsAndErrorsBecomeText()
        {
            DrawDiagram("GL", "<BusiDiagrames ImagePath=\"own/\"><BusiDiagrame Name=\"GL\"><Photos>"
                + "<Photo Code=\"\" Url=\"gl.aspx\" Left=\"\" Top=\"\" ImgName=\"gl.png\" Style=\"\" Text=\"Cancel\"/></Photos></BusiDiagrame></BusiDiagrames>");
            string html = DrawDiagram("AA", "<BusiDiagrames ImagePath=\"img/\"><load fileName=\"~/GL.xml\"/><load fileName=\"~/none.xml\"/>"
                + "<BusiDiagrame Name=\"AA\"><Photos><Photo Code=\"\" Url=\"aa.aspx\" Left=\"\" Top=\"\" ImgName=\"aa.png\" Style=\"\" Text=\"Cancel\"/></Photos></BusiDiagrame></BusiDiagrames>");
            // GL.xml draws only a diagram named AA, and a missing referenced file is skipped.
            Assert.Contains("url=\"aa.aspx\"", html);
            Assert.DoesNotContain("gl.aspx", html);

            html = DrawDiagram("GL", "<BusiDiagrames ImagePath=\"own/\"><BusiDiagrame Name=\"GL\"><Photos>"
                + "<Photo Code=\"\" Url=\"gl.aspx\" Left=\"\" Top=\"\" ImgName=\"gl.png\" Style=\"\" Text=\"Cancel\" IsOpenWindow=\"yes\"/></Photos></BusiDiagrame></BusiDiagrames>");
            Assert.Equal("GL" + Assert.Throws<FormatException>(() => bool.Parse("yes")).Message, html);
        }

        private static InitNavigationControl Navigation()
        {
            InitNavigationControl navigation = new InitNavigationControl { ID = "nav", ColumnNum = 2, PageRoot = "~/pages" };
            CategoryItem purchase = new CategoryItem("采购");
            purchase.NavNodeItems.Add(new NavNodeItem { Text = "采购订单", Value = "PO", PageName = "po.aspx", IsImportant = true });
            purchase.NavNodeItems.Add(new NavNodeItem { Text = "进货单", Value = "PI", PageName = "pi.aspx" });
            purchase.NavNodeItems.Add(new NavNodeItem { Text = "退货单", Value = "PR", PageName = "pr.aspx", ItemStatusType = ItemStatusType.NoRight });
            navigation.CategoryItems.Add(purchase);
            navigation.CategoryItems.Add(new CategoryItem("销售"));
            return navigation;
        }

        private static void RenderNavigation()
        {
            RenderOnPage(Navigation());
        }

        private static void RenderBoundNavigation()
        {
            InitNavigationControl navigation = Navigation();
            navigation.OnNavNodeClicked = "openNode";
            navigation.ItemDataBound += (sender, e) => e.ItemStatusType = e.Value == "PO" ? ItemStatusType.NoRight : ItemStatusType.Normal;
            RenderOnPage(navigation);
        }

        [Fact]
        public void NavigationRendersEachCategoryWithItsNodesInRowsOfColumnNum()
        {
            string html = RenderInPage(RenderNavigation);

            Assert.Contains("<td class=\"CategoryNode_TD\">采购</td>", html);
            Assert.Contains("<td class=\"NavNodeImportPic_TD\"><img src=\"/WebResource.axd?d=", html);
            Assert.Contains("onclick=\"CreateTab(&#39;/pages/po.aspx&#39;, &#39;采购订单&#39;, &#39;PO&#39;); return false;\" style=\"cursor:hand;\">采购订单</a>", html);
            // The third node opens a second row, padded to two columns; a node without the right
            // is disabled.
            Assert.Contains("<td class=\"NavNodeImportPic_TD\"></td><td class=\"NavNodeContext_TD\"><a class=\"aspNetDisabled\" onclick=\" return false;\" style=\"cursor:no-drop;\">退货单</a></td>"
                + "<td class=\"NavNodeImportPic_TD\"></td><td class=\"NavNodeContext_TD\"></td>", html);
            // A category without nodes still gets one row of blank cells.
            Assert.Contains("<td class=\"CategoryNode_TD\">销售</td>", html);
            Assert.Equal(5, html.Split(new[] { "<tr>" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void ItemDataBoundDecidesANodesStateAndOnNavNodeClickedItsScript()
        {
            string html = RenderInPage(RenderBoundNavigation);

            Assert.Contains("<a class=\"aspNetDisabled\" onclick=\" return false;\" style=\"cursor:no-drop;\">采购订单</a>", html);
            Assert.Contains("onclick=\"var node = new Object(); node.PageUrl = &#39;/pages/pr.aspx&#39;; node.Value = &#39;PR&#39;; node.Text = &#39;退货单&#39;;openNode(node); return false;\"", html);
        }
    }
}
