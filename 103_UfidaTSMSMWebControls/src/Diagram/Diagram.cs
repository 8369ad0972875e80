/*
 * Renders a business-flow diagram as HTML from an XML file read with GB2312 encoding. Render calls
 * Draw, and Draw calls DrawDiagram, which reads the file at ConfigPath and takes image root paths
 * from the BusiDiagrames root. It then adds the markup of the BusiDiagrame whose Name equals
 * DiagramName and the same-named diagram from each file that a load element references.
 * GetHtmlString emits the image-based layout, or hands off to multiSkinsHtmlString when the root
 * Style is "multiSkins". Both turn Photo entries into clickable boxes, enabled or disabled through
 * the portal visibility service and menu lookup, and turn Arrows into images or spans. The two
 * service fields are created with the control and shared by every call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Xml;
using System.ComponentModel;
using System.Drawing.Design;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Privilege;
using System.Reflection;

namespace Ufida.T.SM.SMWebControls.Diagram
{
    /// <summary>
    /// 显示图形内容，为业务系统而需要的功能菜单访问图形页面。
    /// 或者系统之间的可视化传送图形按钮。
    /// </summary>
    [ToolboxData("<{0}:Diagram runat=\"server\"></{0}:Diagram>")]
    public class Diagram : WebControl
    {
        /// <summary>
        /// No wrapping element is opened here: the markup from Draw is written straight into the
        /// output, and when generation fails the error text from Draw is written in its place.
        /// </summary>
        protected override void Render(HtmlTextWriter output)
        {
            // AddAttribute only queues the id for the next tag begun through this writer.
            output.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID);
            string html = Draw();
            output.Write(html);
        }


        /// <summary>
        /// 根据参数生成的html
        /// </summary>
        /// <returns></returns>
        public string Draw()
        {
            // Any exception from reading, parsing or building ends generation. The output is then
            // DiagramName followed directly by the exception message. For example, a DiagramName
            // of "Sales" and a missing config file give "Sales" plus the file-not-found message.
            try
            {
                return this.DrawDiagram();
            }
            catch (Exception ex)
            {
                return DiagramName + ex.Message;
            }
        }

        /// <summary>
        /// 根据配置文件生成图形
        /// </summary>
        /// <returns></returns>
        private string DrawDiagram()
        {

            // MapPath resolves ConfigPath against the current request, so this needs a live
            // HttpContext.
            XmlDocument XmlDoc = new XmlDocument();
            string filePath = HttpContext.Current.Server.MapPath(ConfigPath);

            StringBuilder str = new StringBuilder("");
            // Lines are appended with no separator, so line breaks inside text or attribute values
            // are lost, though the XML structure still parses.
            using (StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding("GB2312")))
            {
                string fline;
                while ((fline = sr.ReadLine()) != null)
                {
                    str.Append(fline);
                }
            }

            // Malformed XML throws here, and Draw turns the exception into its error text.
            XmlDoc.LoadXml(str.ToString());
            StringBuilder htmlStr = new StringBuilder();

            // Each of the three root attributes falls back to an empty string when it is missing.
            // Image URLs are then just the file names, because paths and names are joined with no
            // separator.
            string ImagePath = XmlDoc.SelectNodes("/BusiDiagrames")[0].Attributes["ImagePath"] == null ? "" : XmlDoc.SelectNodes("/BusiDiagrames")[0].Attributes["ImagePath"].Value;
            string DisabledImagePath = XmlDoc.SelectNodes("/BusiDiagrames")[0].Attributes["DisabledImagePath"] == null ? "" : XmlDoc.SelectNodes("/BusiDiagrames")[0].Attributes["DisabledImagePath"].Value;
            string ArrowPath = XmlDoc.SelectNodes("/BusiDiagrames")[0].Attributes["ArrowPath"] == null ? "" : XmlDoc.SelectNodes("/BusiDiagrames")[0].Attributes["ArrowPath"].Value;
            // The main file's diagram comes first. The three root paths read above are also used
            // for every loaded file, so the path attributes on a loaded file's own root are never
            // read.
            htmlStr.Append(this.GetHtmlString(XmlDoc, ImagePath, DisabledImagePath, ArrowPath)); //当前配置

            // Load failures are swallowed. The loop sits inside the try, so HTML from loads
            // processed before the failing one is kept and all later loads are skipped.
            try
            {
                // GetElementsByTagName matches load elements at any depth under the root, in
                // document order.
                XmlNodeList xmlNodeList = XmlDoc.DocumentElement.GetElementsByTagName("load");
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    // A load element without a fileName attribute is skipped. An empty fileName is
                    // still passed on and makes MapPath resolve a directory rather than a file.
                    string listFileName = xmlNodeList[i].Attributes["fileName"] == null ? null : xmlNodeList[i].Attributes["fileName"].Value;
                    if (listFileName != null)
                    {
                        string s = LookUpOtherBusiDiagrames(listFileName, ImagePath, DisabledImagePath, ArrowPath);
                        htmlStr.Append(s);
                    }
                }
            }
            catch (Exception) { }
            return htmlStr.ToString();


        }

        /// <summary>
        /// 加载load fileName 中所引用的业务流程图
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="ImagePath"></param>
        /// <param name="DisabledImagePath"></param>
        /// <param name="ArrowPath"></param>
        /// <returns></returns>
        private string LookUpOtherBusiDiagrames(string fileName, string ImagePath, string DisabledImagePath, string ArrowPath)
        {
            // The referenced file is read and joined line by line the same way as the main config.
            XmlDocument XmlDoc = new XmlDocument();

            // fileName is resolved against the current request in the same way as ConfigPath.
            string filePath = HttpContext.Current.Server.MapPath(fileName);//配置好的能访问页面的 具体页面配置文件xml路径
            StringBuilder str = new StringBuilder("");
            using (StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding("GB2312")))
            {
                string fline;
                while ((fline = sr.ReadLine()) != null)
                {
                    str.Append(fline);
                }
            }
            XmlDoc.LoadXml(str.ToString());
            // The loaded document is searched for the same DiagramName, so it adds markup only if
            // it holds a BusiDiagrame with that Name. Its own load elements are not followed, so
            // loading goes only one level deep. A Style of multiSkins on its root switches that
            // file to the multi-skin layout.
            return this.GetHtmlString(XmlDoc, ImagePath, DisabledImagePath, ArrowPath);
        }

        /// <summary>
        /// 解析配置文件生成业务流程图内容
        /// </summary>
        /// <param name="ImagePath">图片存储的根路径</param>
        /// <param name="DisabledImagePath">禁止用的图片存储的根路径</param>
        /// <param name="ArrowPath">箭头图片存储的根路径</param>
        /// <returns></returns>
        private string GetHtmlString(XmlDocument XmlDoc, string ImagePath, string DisabledImagePath, string ArrowPath)
        {
            // The root must be named BusiDiagrames.
            XmlNode busiF = XmlDoc.SelectSingleNode("/BusiDiagrames");

            // Only the trimmed, case-sensitive value "multiSkins" switches layouts. Any other
            // value, or no Style at all, falls through to the image-based layout below.
            if (busiF.Attributes["Style"] != null)
            {
                string style = busiF.Attributes["Style"].Value;
                if (style != null)
                {
                    style = style.Trim();
                    if (style.Equals("multiSkins"))
                    {
                        return multiSkinsHtmlString(XmlDoc);
                    }
                }
            }


            StringBuilder htmlStr = new StringBuilder();
            // Every BusiDiagrame whose Name equals DiagramName is rendered, one after another.
            // Every BusiDiagrame must carry a Name attribute, since its Value is read without a
            // null check.
            foreach (XmlNode n in XmlDoc.SelectNodes("/BusiDiagrames/BusiDiagrame"))
            {
                // 获取业务流程图的key
                if (n.Attributes["Name"].Value == DiagramName)        //获取指定的业务流程图
                {
                    //获取业务流程图的内容

                    foreach (XmlNode section in n.ChildNodes)          //<Photos>，<Arrows>，<Menus>        
                    {
                        // Sections are handled in document order, so the HTML order follows the
                        // XML. Menus and any other element names produce nothing.
                        string nodeName = section.Name.ToString().Trim();
                        switch (nodeName)
                        {
                            case "Photos":
                                #region 输出菜单项
                                // Each child of Photos must carry Code, Url, Left, Top, ImgName,
                                // Style and Text, because their Values are read directly.
                                // IsOpenWindow, MustHighlight and ResxFileName are optional.
                                foreach (XmlNode photo in section.ChildNodes)         //<Photo>
                                {
                                    string Photo_Code = photo.Attributes["Code"].Value.ToString().Trim();        //  菜单编码
                                    string Photo_Url = photo.Attributes["Url"].Value.ToString().Trim();        //    菜单的Url地址
                                    string Photo_Left = photo.Attributes["Left"].Value.ToString().Trim();        //   left距离
                                    string Photo_Top = photo.Attributes["Top"].Value.ToString().Trim();        //    top距离
                                    string Photo_ImgName = photo.Attributes["ImgName"].Value.ToString().Trim();//     图片名称
                                    string Photo_Style = photo.Attributes["Style"].Value.ToString().Trim();        //  样式
                                    string Photo_IsOpenWindow = photo.Attributes["IsOpenWindow"] == null ? "false" : photo.Attributes["IsOpenWindow"].Value.ToString().Trim();   // 是否打开新窗口
                                    string Photo_MustHighlight = photo.Attributes["MustHighlight"] == null ? "false" : photo.Attributes["MustHighlight"].Value.ToString().Trim();         // 是否一定高亮显示

                                    // Text is used as a resource key, looked up in the file named
                                    // by ResxFileName, or in SysManage when that attribute is
                                    // absent.
                                    string resxFileName = photo.Attributes["ResxFileName"] == null ? "SysManage" : photo.Attributes["ResxFileName"].Value.ToString().Trim();
                                    string Photo_Text = ResourceHelper.GetResourceValue(resxFileName, photo.Attributes["Text"].Value.ToString().Trim());

                                    MenuDTO menu = null;
                                    // The menu service is only asked when a code is configured. A
                                    // code-less Photo keeps menu null and relies on its own
                                    // attributes.
                                    if (!string.IsNullOrEmpty(Photo_Code))
                                    {
                                        menu = this.GetMenuByCode(Photo_Code);
                                    }

                                    bool isVisibility = true;         // 图片是否为启用状态

                                    // Placeholders: {0} element id, {1} code, {2} url, {3} tab
                                    // text, {4} inline style, {5} visible label, {6} drop-down
                                    // markup, {7} click handler, {8} CSS class.
                                    string boxFormat = "<div class=\"{8}\" id=\"{0}\" code=\"{1}\" url=\"{2}\" tabText=\"{3}\" style=\"{4}\" onclick=\"{7}\"><em></em><span>{5}</span>{6}</div>";

                                    string cssClass = "DiaEle";     // 样式名称

                                    // Code and tab text prefer the menu service's values. Url and
                                    // label prefer the configured values. For example, Url="" with
                                    // a menu RequestUrl of "a.aspx" yields "a.aspx", while
                                    // Url="b.aspx" yields "b.aspx" whatever the menu says.
                                    string codeNew = menu != null ? menu.Code : Photo_Code;                          // 菜单Code
                                    string urlNew = string.IsNullOrEmpty(Photo_Url) ? (menu != null ? menu.RequestUrl : "") : Photo_Url;   //  链接目标地址
                                    string tabTextNew = menu != null ? menu.Name : Photo_Text;      //业务页面的名称
                                    string viewTextNew = string.IsNullOrEmpty(Photo_Text) ? (menu != null ? menu.Name : "") : Photo_Text;      //右下角的页面名称
                                    // A Top of "120" becomes "top:120px;". An empty Top or Left
                                    // adds no declaration.
                                    string topNew = string.IsNullOrEmpty(Photo_Top) ? "" : string.Format("top:{0}px;", Photo_Top);
                                    string leftNew = string.IsNullOrEmpty(Photo_Left) ? "" : string.Format("left:{0}px;", Photo_Left);


                                    // ImagePath and ImgName are joined directly, so ImagePath must
                                    // end with its own separator. For example, "img/" plus
                                    // "buy.png" gives url(img/buy.png).
                                    string backGround = string.Format("background:url({0}{1}) no-repeat;", ImagePath, Photo_ImgName);

                                    // Boolean.Parse accepts only true or false, ignoring case and
                                    // surrounding whitespace. An empty MustHighlight counts as
                                    // false. A present but empty IsOpenWindow throws
                                    // FormatException, which ends the whole diagram with Draw's
                                    // error text.
                                    bool mustHighlight = !string.IsNullOrEmpty(Photo_MustHighlight) && Boolean.Parse(Photo_MustHighlight);

                                    string htmlOnclick = Boolean.Parse(Photo_IsOpenWindow) ? "DiaEleOnclick2Open(this)" : "DiaEleOnclick(this)";

                                    // 获取应用状态配置的展现状态
                                    if (!string.IsNullOrEmpty(codeNew))
                                    {
                                        // Only Photos with a code are checked against the portal
                                        // service. Code-less Photos start out visible.
                                        isVisibility = portalSet.CheckMenuVisibilityByCode(codeNew);
                                    }
                                    // MustHighlight overrides a hidden result from the service,
                                    // but the sub-item check below can still disable the Photo.
                                    isVisibility = isVisibility || mustHighlight;

                                    string styleNew = "";
                                    XmlNodeList itemSubList = photo.SelectNodes("Items/Item");// 子菜单菜单项
                                    #region 检测是否的子菜单项可展示（子菜单项中，一个有权限，就对应的菜单项就展示）
                                    // itemNum counts sub-items that have an empty Code or that the
                                    // portal reports visible. For example, three coded items all
                                    // reported hidden give 0, which disables the Photo even when
                                    // MustHighlight is true.
                                    int itemNum = 0;
                                    foreach (XmlNode subItem in itemSubList)
                                    {
                                        string subItemCode = subItem.Attributes["Code"].Value.ToString().Trim();
                                        if (string.IsNullOrEmpty(subItemCode))
                                        {
                                            itemNum = itemNum + 1;
                                        }
                                        else
                                        {
                                            if (portalSet.CheckMenuVisibilityByCode(subItemCode))
                                            {
                                                itemNum = itemNum + 1;
                                            }
                                        }
                                    }
                                    // A Photo with no sub-items gets a count of 1, so this check
                                    // never disables it.
                                    if (itemSubList.Count == 0)
                                    {
                                        itemNum = itemNum + 1;
                                    }

                                    if (itemNum == 0)
                                    {
                                        isVisibility = false;
                                    }
                                    #endregion

                                    // 若 无权访问，则展示
                                    if (!isVisibility)
                                    {
                                        // A disabled Photo gets the DiaEle_NOE class, its image
                                        // from DisabledImagePath under the same ImgName, and no
                                        // click handler.
                                        cssClass = "DiaEle_NOE";
                                        styleNew += "disabled:true;";
                                        backGround = string.Format("background:url({0}{1}) no-repeat;", DisabledImagePath, Photo_ImgName);
                                        htmlOnclick = "";
                                    }

                                    // The configured Style comes first, then position, then
                                    // background. Any background inside Style is therefore
                                    // followed by this generated one, which wins as the later
                                    // inline declaration.
                                    styleNew += string.Format("{0}{1}{2}{3}", Photo_Style, topNew, leftNew, backGround); //样式


                                    bool isReturn = false; // 判断是否有权限访问

                                    string subHtml = "";
                                    // With sub-items, a click opens the drop-down instead of the
                                    // open-window or plain handler chosen above.
                                    if (itemSubList.Count > 0)     // hover 子项不为空
                                    {
                                        htmlOnclick = "DiaEleItemOnClick(this)";
                                        if (!isVisibility)
                                        {
                                            htmlOnclick = "";
                                        }
                                        else
                                        {
                                            // The drop-down markup is built only for enabled
                                            // Photos. Its container id is "div_" + code + "_Item",
                                            // which ties it to the box id "div_" + code.
                                            System.Text.StringBuilder itemhtml = new System.Text.StringBuilder();
                                            itemhtml.Append("<a href=\"javascript:void(0);\"></a>");
                                            itemhtml.Append(string.Format("<div id=\"div_{0}_Item\" class=\"DiaEleItem\" onblur=\"DiaEleItemOnBlur(this);\">", codeNew)); // 兼项菜单，失去焦点，就隐藏
                                            itemhtml.Append("<ul>");
                                            foreach (XmlNode item in itemSubList)
                                            {
                                                string Item_code = item.Attributes["Code"].Value.ToString().Trim();
                                                string Item_url = item.Attributes["Url"].Value.ToString().Trim();
                                                // Item text is always looked up in SysManage. The
                                                // Photo's ResxFileName does not apply to its items.
                                                string Item_text = ResourceHelper.GetResourceValue("SysManage", item.Attributes["Text"].Value.ToString().Trim());

                                                // 判断应用状态，是否能展示children项
                                                if (portalSet.CheckMenuVisibilityByCode(Item_code))
                                                {
                                                    MenuDTO itemMenu = null;
                                                    if (!string.IsNullOrEmpty(Item_code))
                                                    {
                                                        itemMenu = GetMenuByCode(Item_code);
                                                    }

                                                    string itemCode = itemMenu == null ? Item_code : itemMenu.Code;
                                                    string itemUrl = string.IsNullOrEmpty(Item_url) ? (itemMenu != null ? itemMenu.RequestUrl : "") : Item_url;
                                                    // An item's tab text falls back to the parent
                                                    // Photo's text, not to the item's own text.
                                                    string itemTabText = itemMenu != null ? itemMenu.Name : Photo_Text;
                                                    string itemViewText = string.IsNullOrEmpty(Item_text) ? (itemMenu != null ? itemMenu.Name : "") : Item_text;
                                                    string itemFormat = "<li code=\"{0}\" url=\"{1}\" tabText=\"{2}\" onclick=\"DiaEleItemLiOnClick(this);return false;\">{3}</li>";
                                                    itemhtml.Append(string.Format(itemFormat, itemCode, itemUrl, itemTabText, itemViewText));
                                                }
                                            }
                                            itemhtml.Append("</ul>");
                                            itemhtml.Append("</div>");

                                            subHtml = itemhtml.ToString();
                                        }
                                    }
                                    // 添加权限验证    此处添加权限验证需要注意：  非空 / 空  左侧栏 √ / 右侧栏 √
                                    else
                                    {
                                        // Only reached without sub-items. When neither a code nor
                                        // a URL is left after the menu fallback, an inert
                                        // DiaEle_NOE box with no id, code, url or onclick is
                                        // written instead of the normal box.
                                        if (string.IsNullOrEmpty(codeNew) && string.IsNullOrEmpty(urlNew))
                                        {
                                            #region 对element非权限验证方式的改正
                                            string inertBoxFormat = "<div class=\"DiaEle_NOE\" tabText=\"{0}\" style=\"{1}\"><em></em><span>{2}</span>{3}</div>";
                                            htmlStr.Append(string.Format(inertBoxFormat, tabTextNew, styleNew, viewTextNew, subHtml));
                                            isReturn = true;
                                            #endregion
                                        }
                                    }
                                    if (!isReturn)
                                    {
                                        // The box id is "div_" + code, so two Photos sharing a
                                        // code produce the same id.
                                        htmlStr.Append(string.Format(boxFormat, "div_" + codeNew, codeNew, urlNew, tabTextNew, styleNew, viewTextNew, subHtml, htmlOnclick, cssClass));
                                    }
                                } // End  Foeach 
                                #endregion
                                break;
                            case "Arrows":
                                #region 箭头配置
                                foreach (XmlNode arrow in section.ChildNodes)         //<Arrow>
                                {
                                    // Width, Height, Top, Left and ImgName are required on each
                                    // Arrow.
                                    string Photo_Width = arrow.Attributes["Width"].Value.ToString().Trim();       //箭头图片的宽度
                                    string Photo_Height = arrow.Attributes["Height"].Value.ToString().Trim();      //箭头图片的高度
                                    string Photo_Top = arrow.Attributes["Top"].Value.ToString().Trim();       //箭头图片的top位置
                                    string Photo_Left = arrow.Attributes["Left"].Value.ToString().Trim();       //箭头图片的left位置
                                    string Photo_ImgName = arrow.Attributes["ImgName"].Value.ToString().Trim();  //箭头图片的名称
                                    string topNew = string.IsNullOrEmpty(Photo_Top) ? "" : string.Format("top:{0}px;", Photo_Top);
                                    string leftNew = string.IsNullOrEmpty(Photo_Left) ? "" : string.Format("left:{0}px;", Photo_Left);
                                    string style = string.Format("{0}{1}", topNew, leftNew);

                                    // Width and height go out as HTML attributes with
                                    // single-quoted values that include "px", for example
                                    // width='40px'.
                                    string itemWidth = string.IsNullOrEmpty(Photo_Width) ? "" : string.Format("width='{0}px'", Photo_Width);
                                    string itemHeight = string.IsNullOrEmpty(Photo_Height) ? "" : string.Format("height='{0}px'", Photo_Height);

                                    // The arrow image URL is ArrowPath joined directly to ImgName,
                                    // with position in the inline style.
                                    htmlStr.Append(string.Format("<img class=\"DiaImg\" src=\"{0}{1}\" style=\"{2}\" {3} {4} />", ArrowPath, Photo_ImgName, style, itemWidth, itemHeight));


                                }
                                #endregion
                                break;
                            case "Menus":
                                break;
                        }
                    }
                }
            }

            return htmlStr.ToString();
        }

        /// <summary>
        /// 多样式
        /// </summary>
        /// <param name="XmlDoc"></param>
        /// <returns></returns>
        private string multiSkinsHtmlString(XmlDocument XmlDoc)
        {
            StringBuilder htmlStr = new StringBuilder();
            // Matching works as in the image-based layout: every BusiDiagrame with the requested
            // Name is rendered in order.
            foreach (XmlNode n in XmlDoc.SelectNodes("/BusiDiagrames/BusiDiagrame"))
            {
                // 获取业务流程图的key
                if (n.Attributes["Name"].Value == DiagramName)        //获取指定的业务流程图
                {

                    // The list stays empty unless all three reflection attributes are present and
                    // non-blank. An empty list makes the Photos pass below look each menu up on
                    // its own.
                    IList<MenuDTO> menuDTOs = new List<MenuDTO>();
                    //1. 自定义 获取部份菜单DTO的方法
                    //   配置自定义的类库
                    if (n.Attributes["InterfaceAssembly"] != null && !string.IsNullOrWhiteSpace(n.Attributes["InterfaceAssembly"].Value) &&
                        n.Attributes["Interface"] != null && !string.IsNullOrWhiteSpace(n.Attributes["Interface"].Value) &&
                        n.Attributes["MethodName"] != null && !string.IsNullOrWhiteSpace(n.Attributes["MethodName"].Value)
                        )
                    {


                        // These three values name an assembly, a type in it and a method that the
                        // collected menus are handed to.
                        string interAssembly = n.Attributes["InterfaceAssembly"].Value;
                        string interName = n.Attributes["Interface"].Value;
                        string methodName = n.Attributes["MethodName"].Value;
                        //读取原本应该获取的菜单节点
                        foreach (XmlNode section in n.ChildNodes)          //<Photos>，<Arrows>，<Menus>        
                        {
                            string nodeName = section.Name.ToString().Trim();
                            switch (nodeName)
                            {
                                case "Photos":
                                    #region 查找图形中存在的节点信息
                                    // This first pass reads only Photos. It gathers the menus the
                                    // service resolves and skips Photos without a code or with no
                                    // matching menu.
                                    foreach (XmlNode photo in section.ChildNodes)         //<Photo>
                                    {
                                        MenuDTO menu = null;
                                        string Code = getNodeValue(photo, "Code", false);        //  菜单编码
                                        if (!string.IsNullOrEmpty(Code))
                                        {
                                            menu = this.GetMenuByCode(Code);
                                        }
                                        if (menu != null)
                                        {
                                            // 防止菜单为空的情况
                                            menu.Code = string.IsNullOrEmpty(menu.Code) ? Code : menu.Code;
                                            // The configured code is stored under "menuCode" so
                                            // the second pass can match Photos to menus even if
                                            // the external method changes Code.
                                            menu.SetFieldValue("menuCode", Code);
                                            menuDTOs.Add(menu);
                                        }


                                    }
                                    #endregion
                                    break;
                            }
                        }

                        // 反射获取最后所需要要的菜单信息
                        GetNewMenuList(interAssembly, interName, methodName, menuDTOs);
                    }

                    //2. 继续读取 XML 中的配置信息
                    //获取业务流程图的内容
                    foreach (XmlNode section in n.ChildNodes)          //<Title>,<Photos>，<Arrows>，<Menus>        
                    {
                        string nodeName = section.Name.ToString().Trim();
                        switch (nodeName)
                        {
                            // The Title's Text is written as given, with no resource lookup.
                            // Missing attributes become empty strings through getNodeValue.
                            case "Title":
                                #region 输出标题文本信息
                                string Title_Text = getNodeValue(section, "Text", false);       //Title Text
                                string Title_Top = getNodeValue(section, "Top", false);       //Title Top
                                string Title_Left = getNodeValue(section, "Left", false);       //Title Left
                                string Title_ClassName = getNodeValue(section, "ClassName", false);       //Title ClassName

                                string Title_TopStyle = string.IsNullOrEmpty(Title_Top) ? "" : string.Format("top:{0}px;", Title_Top);

                                string Title_LeftStyle = string.IsNullOrEmpty(Title_Left) ? "" : string.Format("left:{0}px;", Title_Left);
                                string Title_Style = string.Format("{0}{1}", Title_TopStyle, Title_LeftStyle);

                                string Title_Div = "<div class=\"{0}\" style=\"{1}\">{2}</div>";

                                Title_Div = string.Format(Title_Div, Title_ClassName, Title_Style, Title_Text);
                                htmlStr.Append(Title_Div);
                                #endregion
                                break;
                            case "Photos":
                                #region 输出菜单项
                                // Every attribute is read through getNodeValue, so missing ones
                                // become "" or "false" instead of throwing.
                                foreach (XmlNode photo in section.ChildNodes)         //<Photo>
                                {
                                    string Photo_Code = getNodeValue(photo, "Code", false);        //  菜单编码
                                    string Photo_Url = getNodeValue(photo, "Url", false);        //    菜单的Url地址
                                    string Photo_Left = getNodeValue(photo, "Left", false);        //   left距离
                                    string Photo_Top = getNodeValue(photo, "Top", false);        //    top距离
                                    string Photo_Style = getNodeValue(photo, "Style", false);        //  样式
                                    string Photo_ClassName = getNodeValue(photo, "ClassName", false);// 样式名称
                                    string Photo_IconName = getNodeValue(photo, "IconName", false); //     图标
                                    string Photo_IsOpenWindow = getNodeValue(photo, "IsOpenWindow", true);   // 是否打开新窗口
                                    string Photo_MustHighlight = getNodeValue(photo, "MustHighlight", true);         // 是否一定高亮显示
                                    #region 获取文本
                                    string resxFileName = getNodeValue(photo, "ResxFileName", false);
                                    // An empty or missing ResxFileName falls back to SysManage.
                                    resxFileName = string.IsNullOrEmpty(resxFileName) ? "SysManage" : resxFileName;
                                    string Photo_Text = ResourceHelper.GetResourceValue(resxFileName, getNodeValue(photo, "Text", false));
                                    #endregion

                                    #region 装载权限信息 子菜单信息
                                    MenuDTO menu = null;

                                    // With no pre-collected menus, each Photo is looked up by its
                                    // code. Otherwise a Photo gets a menu only from the list,
                                    // matched on the stored menuCode, and a code missing from the
                                    // list leaves menu null with no service call.
                                    if (menuDTOs.Count == 0)
                                    {
                                        if (!string.IsNullOrEmpty(Photo_Code))
                                        {
                                            menu = this.GetMenuByCode(Photo_Code);
                                        }
                                    }
                                    else
                                    {
                                        foreach (MenuDTO _menu in menuDTOs)
                                        {
                                            // Only the first list entry whose menuCode matches is
                                            // used.
                                            if (_menu.GetFieldValue("menuCode").ToString() == Photo_Code)
                                            {
                                                menu = _menu;
                                                break;
                                            }
                                        }
                                    }
                                    #endregion

                                    //以下为展示代码
                                    bool isVisibility = true;         // 图片是否为启用状态

                                    // Same placeholders as the image-based layout, plus {9}, the
                                    // icon font class on the em element.
                                    string boxFormat = "<div class=\"{8}\" id=\"{0}\" code=\"{1}\" url=\"{2}\" tabText=\"{3}\" style=\"{4}\" onclick=\"{7}\"><em class=\"{9}\"></em><span>{5}</span>{6}</div>";

                                    // The configured ClassName is appended to the base class. An
                                    // empty ClassName leaves a trailing space.
                                    string cssClass = "t-dia-ele " + Photo_ClassName;

                                    string codeNew = menu != null ? menu.Code : Photo_Code;                          // 菜单Code
                                    string urlNew = string.IsNullOrEmpty(Photo_Url) ? (menu != null ? menu.RequestUrl : "") : Photo_Url;   //  链接目标地址
                                    string tabTextNew = menu != null ? menu.Name : Photo_Text;      //业务页面的名称
                                    string viewTextNew = string.IsNullOrEmpty(Photo_Text) ? (menu != null ? menu.Name : "") : Photo_Text;      //右下角的页面名称
                                    string topNew = string.IsNullOrEmpty(Photo_Top) ? "" : string.Format("top:{0}px;", Photo_Top);
                                    string leftNew = string.IsNullOrEmpty(Photo_Left) ? "" : string.Format("left:{0}px;", Photo_Left);

                                    // An IconName of "home" gives "ticonfont ticonfont-home". An
                                    // empty one gives "ticonfont ticonfont-".
                                    string IconFont = string.Format("ticonfont ticonfont-{0}", Photo_IconName);

                                    //解决高亮，在开始界面，始终需要展示问题

                                    bool mustHighlight = !string.IsNullOrEmpty(Photo_MustHighlight) && Boolean.Parse(Photo_MustHighlight);

                                    // A missing IsOpenWindow reads as "false", but a present empty
                                    // value still makes Boolean.Parse throw.
                                    string htmlOnclick = Boolean.Parse(Photo_IsOpenWindow) ? "DiaEleOnclick2Open(this)" : "DiaEleOnclick(this)";

                                    // 获取应用状态配置的展现状态
                                    if (!string.IsNullOrEmpty(codeNew))
                                    {
                                        // Visibility rules follow the image-based layout: the
                                        // portal check only for coded Photos, then the
                                        // MustHighlight override, then the sub-item count.
                                        isVisibility = portalSet.CheckMenuVisibilityByCode(codeNew);
                                    }
                                    isVisibility = isVisibility || mustHighlight;

                                    string styleNew = "";
                                    XmlNodeList itemSubList = photo.SelectNodes("Items/Item");// 子菜单菜单项
                                    #region 检测是否的子菜单项可展示（子菜单项中，一个有权限，就对应的菜单项就展示）
                                    int itemNum = 0;
                                    foreach (XmlNode subItem in itemSubList)
                                    {
                                        string subItemCode = subItem.Attributes["Code"].Value.ToString().Trim();
                                        if (string.IsNullOrEmpty(subItemCode))
                                        {
                                            itemNum = itemNum + 1;
                                        }
                                        else
                                        {
                                            if (portalSet.CheckMenuVisibilityByCode(subItemCode))
                                            {
                                                itemNum = itemNum + 1;
                                            }
                                        }
                                    }
                                    // A Photo without sub-items always passes this count, as in
                                    // the image-based layout.
                                    if (itemSubList.Count == 0)
                                    {
                                        itemNum = itemNum + 1;
                                    }

                                    if (itemNum == 0)
                                    {
                                        isVisibility = false;
                                    }
                                    #endregion

                                    // 若 无权访问，则展示
                                    if (!isVisibility)
                                    {
                                        // Disabled Photos keep their ClassName and icon but swap
                                        // the base class and lose the click handler. No image path
                                        // is swapped in this layout.
                                        cssClass = "t-dia-eleNoe " + Photo_ClassName;
                                        styleNew += "disabled:true;";
                                        htmlOnclick = "";
                                    }

                                    // Unlike the image-based layout, no background is appended,
                                    // since the visual comes from the classes and the icon font.
                                    styleNew += string.Format("{0}{1}{2}", Photo_Style, topNew, leftNew); //样式


                                    bool isReturn = false; // 判断是否有权限访问

                                    string subHtml = "";
                                    if (itemSubList.Count > 0)     // hover 子项不为空
                                    {
                                        htmlOnclick = "DiaEleItemOnClick(this)";
                                        if (!isVisibility)
                                        {
                                            htmlOnclick = "";
                                        }
                                        else
                                        {
                                            System.Text.StringBuilder itemhtml = new System.Text.StringBuilder();
                                            // The drop-down trigger carries its own icon font
                                            // class here.
                                            itemhtml.Append("<a href=\"javascript:void(0);\" class=\"ticonfont ticonfont-xialakuang\"></a>");
                                            itemhtml.Append(string.Format("<div id=\"div_{0}_Item\" class=\"t-dia-eleItem\" onblur=\"DiaEleItemOnBlur(this);\">", codeNew)); // 兼项菜单，失去焦点，就隐藏
                                            itemhtml.Append("<ul>");
                                            foreach (XmlNode item in itemSubList)
                                            {
                                                string Item_code = item.Attributes["Code"].Value.ToString().Trim();
                                                string Item_url = item.Attributes["Url"].Value.ToString().Trim();
                                                // As in the image-based layout, item text always
                                                // comes from the SysManage resource file.
                                                string Item_text = ResourceHelper.GetResourceValue("SysManage", item.Attributes["Text"].Value.ToString().Trim());

                                                // 判断应用状态，是否能展示children项
                                                if (portalSet.CheckMenuVisibilityByCode(Item_code))
                                                {
                                                    MenuDTO itemMenu = null;
                                                    if (!string.IsNullOrEmpty(Item_code))
                                                    {
                                                        // 根据编码，查找子项信息
                                                        itemMenu = GetMenuByCode(Item_code);
                                                    }

                                                    string itemCode = itemMenu == null ? Item_code : itemMenu.Code;
                                                    string itemUrl = string.IsNullOrEmpty(Item_url) ? (itemMenu != null ? itemMenu.RequestUrl : "") : Item_url;
                                                    // Item tab text falls back to the parent Photo's
                                                    // text.
                                                    string itemTabText = itemMenu != null ? itemMenu.Name : Photo_Text;
                                                    string itemViewText = string.IsNullOrEmpty(Item_text) ? (itemMenu != null ? itemMenu.Name : "") : Item_text;
                                                    string itemFormat = "<li code=\"{0}\" url=\"{1}\" tabText=\"{2}\" onclick=\"DiaEleItemLiOnClick(this);return false;\">{3}</li>";
                                                    itemhtml.Append(string.Format(itemFormat, itemCode, itemUrl, itemTabText, itemViewText));
                                                }
                                            }
                                            itemhtml.Append("</ul>");
                                            itemhtml.Append("</div>");

                                            subHtml = itemhtml.ToString();
                                        }
                                    }
                                    // 添加权限验证    此处添加权限验证需要注意：  非空 / 空  左侧栏 √ / 右侧栏 √
                                    else
                                    {
                                        // A Photo with neither code nor URL, and no sub-items, is
                                        // written as an inert box that keeps its icon and
                                        // ClassName but has no id, link data or handler.
                                        if (string.IsNullOrEmpty(codeNew) && string.IsNullOrEmpty(urlNew))
                                        {
                                            string inertBoxFormat = "<div class=\"t-dia-eleNoe {5}\" tabText=\"{0}\" style=\"{1}\"><em class=\"{4}\"></em><span>{2}</span>{3}</div>";
                                            htmlStr.Append(string.Format(inertBoxFormat, tabTextNew, styleNew, viewTextNew, subHtml, IconFont, Photo_ClassName));
                                            isReturn = true;
                                        }
                                    }

                                    if (!isReturn)
                                    {
                                        // The arguments follow the placeholder numbering of
                                        // boxFormat, with IconFont filling {9}.
                                        htmlStr.Append(string.Format(boxFormat, "div_" + codeNew, codeNew, urlNew, tabTextNew, styleNew, viewTextNew, subHtml, htmlOnclick, cssClass, IconFont));
                                    }
                                }
                                #endregion
                                break;
                            case "Arrows":
                                #region 箭头配置
                                foreach (XmlNode arrow in section.ChildNodes)         //<Arrow>
                                {
                                    // All arrow attributes are optional here. The graphic comes
                                    // only from ClassName, and size and position go into the
                                    // inline style as CSS.
                                    string Arrow_Width = getNodeValue(arrow, "Width", false);       //箭头图片的宽度
                                    string Arrow_Height = getNodeValue(arrow, "Height", false);       //箭头图片的高度
                                    string Arrow_Top = getNodeValue(arrow, "Top", false);       //箭头图片的top位置
                                    string Arrow_Left = getNodeValue(arrow, "Left", false);       //箭头图片的left位置
                                    string Arrow_ClassName = getNodeValue(arrow, "ClassName", false);  //箭头图片的样式名称

                                    string Arrow_TopStyle = string.IsNullOrEmpty(Arrow_Top) ? "" : string.Format("top:{0}px;", Arrow_Top);
                                    string Arrow_LeftStyle = string.IsNullOrEmpty(Arrow_Left) ? "" : string.Format("left:{0}px;", Arrow_Left);
                                    string Arrow_WidthStyle = string.IsNullOrEmpty(Arrow_Width) ? "" : string.Format("width:{0}px;", Arrow_Width);
                                    string Arrow_HeightStyle = string.IsNullOrEmpty(Arrow_Height) ? "" : string.Format("height:{0}px;", Arrow_Height);

                                    string style = string.Format("{0}{1}{2}{3}", Arrow_TopStyle, Arrow_LeftStyle, Arrow_WidthStyle, Arrow_HeightStyle);

                                    // For example, Top "10", Left "20" and Width "40" give style
                                    // "top:10px;left:20px;width:40px;".
                                    htmlStr.Append(string.Format("<span class=\"t-arrows {0}\" style=\"{1}\"  ></span>", Arrow_ClassName, style));
                                }
                                #endregion
                                break;
                            case "Menus":
                                break;
                        }
                    }
                }
            }


            return htmlStr.ToString();
        }

        /// <summary>
        /// 获取node的某一个元素的值
        /// </summary>
        /// <param name="node"></param>
        /// <param name="name"></param>
        /// <param name="isBool"></param>
        /// <returns></returns>
        private string getNodeValue(XmlNode node, string name, bool isBool)
        {
            // The result is trimmed. A null node or a missing attribute gives "false" when isBool
            // is set, and "" otherwise.
            if (node != null && node.Attributes[name] != null)
            {
                return node.Attributes[name].Value.ToString().Trim();
            }
            else
            {
                if (isBool)
                {
                    return "false";
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// A blank methodName skips the call. Otherwise the list is wrapped as the single argument
        /// of the reflected call.
        /// </summary>
        private void GetNewMenuList(string assemblyOfInterface, string interfaceName, string methodName, IList<MenuDTO> menuList)
        {
            if (!string.IsNullOrWhiteSpace(methodName))
            {
                object[] objs = { menuList };
                this.InvokeMethod(assemblyOfInterface, interfaceName, methodName, objs);
            }

        }

        /*
         * aop使用
         */
        public object InvokeMethod(string assemblyNameOfInterface, string interfaceTypeName, string methodName, object[] paras)
        {
            //接口类型
            System.Type bllType = Assembly.Load(assemblyNameOfInterface).GetType(interfaceTypeName);
            //aop 获取接口代理
            object bllInst = ServiceFactory.getService(bllType);
            //获取方法信息
            MethodInfo method = this.GetMethodInfo(assemblyNameOfInterface, interfaceTypeName, methodName, paras);
            //调用方法
            if (method != null)
            {
                // Exceptions thrown by the invoked method arrive wrapped by reflection. They are
                // not caught here, so they end generation through Draw.
                return method.Invoke(bllInst, paras);
            }

            return null;
        }

        #region 获取方法的MethodInfo
        /// <summary>
        /// 获取方法的MethodInfo
        /// </summary>
        /// <param name="assemblyNameOfInterface">接口所在的程序集</param>
        /// <param name="interfaceTypeName">接口类型名称</param>
        /// <param name="methodName">方法的名称</param>
        /// <param name="paras">参数</param>
        /// <returns></returns>
        private MethodInfo GetMethodInfo(string assemblyNameOfInterface, string interfaceTypeName, string methodName, object[] paras)
        {

            // The assembly is loaded and the type resolved again rather than reusing the type
            // already found in InvokeMethod.
            if (methodName != null)
            {
                Type type = Assembly.Load(assemblyNameOfInterface).GetType(interfaceTypeName);

                List<Type> parameterTypes = new List<Type>();
                if (paras != null)
                {
                    foreach (var p in paras)
                    {
                        // Runtime types are used, so a List<MenuDTO> argument is matched as
                        // List<MenuDTO>, not as the IList<MenuDTO> it was declared as.
                        parameterTypes.Add(p.GetType());
                    }
                }
                return type.GetMethod(methodName, parameterTypes.ToArray());
            }
            return null;
        }
        #endregion


        /// <summary>
        /// 根据菜单Code，返回菜单
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        private MenuDTO GetMenuByCode(string Code)
        {
            // An empty code never reaches the service. A non-empty code returns whatever the menu
            // service gives, which callers check for null.
            if (string.IsNullOrEmpty(Code))
            {
                return null;
            }
            else
            {
                // The lookup is by menu code, not by id.
                return this.menuService.GetMenuNameByCode(Code);    // 此处使用 Code  (而不是Id) 查询
            }
        }


        /// <summary>
        /// Both services are obtained once per control instance when it is constructed, and every
        /// rendering call on that instance shares them.
        /// </summary>
        IPortalSet portalSet = ServiceFactory.getService<IPortalSet>();          //取应用授权的服务类对象
        IMenuService menuService = ServiceFactory.getService<IMenuService>();     // 菜单服务类对象


        #region 属性

        /// <summary>
        /// Both settings default to empty, so ConfigPath must be set before rendering, or MapPath
        /// fails and Draw reports the error.
        /// </summary>
        private string _diagramName = string.Empty;
        private string _configPath = string.Empty;

        /// <summary>
        /// 要显示的图像名称
        /// </summary>
        [Description("流程图的名称"), DefaultValue(""), Category("Setup")]
        public string DiagramName
        {
            // Compared case-sensitively against each BusiDiagrame's Name attribute.
            get { return _diagramName; }
            set { _diagramName = value; }
        }

        /// <summary>
        /// 流程图配置文件的路径
        /// </summary>
        [Description("流程图的配置文件的路径"), DefaultValue(""), Category("Setup")]
        public string ConfigPath
        {
            // Resolved with MapPath on the current request when the diagram is drawn.
            get { return _configPath; }
            set { _configPath = value; }
        }


        /// <summary>
        /// XML content file.
        /// </summary>
        [Description("The location (path + filename) of the XML content file used to populate the diagram."), DefaultValue("")]
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
        [Category("Setup")]
        public string ContentFile
        {
            get
            {
                // The value lives in ViewState, so it persists across postbacks. It reads as an
                // empty string until set.
                object obj = ViewState["ContentFile"];
                if (obj == null)
                    return string.Empty;
                else
                    return (string)obj;
            }

            set
            {
                ViewState["ContentFile"] = value;
            }
        }

        #endregion
    }
}
