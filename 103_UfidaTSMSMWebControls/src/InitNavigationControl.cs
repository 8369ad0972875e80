/*
 * Renders navigation links, grouped into categories, as nested HTML tables, and defines the
 * collection and item types that the page parser fills from the control's inline markup.
 * Categories come from CategoryItems, and each category holds its own NavNodeItems. Render walks
 * the categories in order and lays each category's nodes out ColumnNum per row. For each node it
 * raises ItemDataBound first, and a handler can change the node's status through ItemEventArgs. It
 * then renders a LinkButton whose client-side click script depends on that status and on
 * OnNavNodeClicked. Most settings are kept in ViewState, but ClientPath lives in a plain field.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.IO;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using Ufida.T.EAP.Portal.DTO;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Portal.Interface.Functions;

namespace Ufida.T.SM.SMWebControls
{
    /// <summary>
    /// The members below are declared with new, not override, so they hide the List members rather
    /// than replacing them. Each one simply forwards to base, so callers see the same behaviour
    /// whether they go through this type or through List&lt;CategoryItem&gt;.
    /// </summary>
    [ToolboxItem(false)]
    [ParseChildren(true)]
    public class CategoryCollection : List<CategoryItem>
    {
        public CategoryCollection()
        { 
            
        }


        public new int Count
        {
            get
            {
                return base.Count;
            }
        }

        /// <summary>
        /// IsReadOnly is hard-coded to false; nothing here ever blocks changes to the list.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public new void Add(CategoryItem item)
        {
            base.Add(item);
        }

        public new void Clear()
        {
            base.Clear();
        }

        public new bool Contains(CategoryItem item)
        {
            return base.Contains(item);
        }

        public new bool Remove(CategoryItem item)
        {
            return base.Remove(item);
        }

        /// <summary>
        /// Indexing goes straight to List, so an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public new CategoryItem this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }
    }

    /// <summary>
    /// Because of ParseChildren(true, "NavNodeItems"), the inner markup of a category element is
    /// parsed into the NavNodeItems collection.
    /// </summary>
    [ToolboxItem(false)]
    [ParseChildren(true, "NavNodeItems")]
    public class CategoryItem
    {
        private string _Text = null;
        private NavNodeCollection _NavNodeItems = new NavNodeCollection();

        public CategoryItem() { }

        public CategoryItem(string strText)
        {
            this._Text = strText;
        }

        [NotifyParentProperty(true)]
        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
            }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("获取或设置导航结点集合")]
        [Category("导航结点集合")]
        public NavNodeCollection NavNodeItems
        {
            // The property has no setter, so the parser fills the existing collection. The null
            // guard guarantees that callers such as Render always get a collection, never null.
            get
            {
                if (_NavNodeItems == null)
                {
                    _NavNodeItems = new NavNodeCollection();
                }
                return _NavNodeItems;
            }
        }
    }

    /// <summary>
    /// ParseChildren(true, "CategoryItems") makes the inner markup of the control fill
    /// CategoryItems, which is also the designer's default property.
    /// </summary>
    [DefaultProperty("CategoryItems")]
    [ToolboxData("<{0}:InitNavigationControl runat=server></{0}:InitNavigationControl>")]
    [ParseChildren(true, "CategoryItems")]
    public class InitNavigationControl : CompositeControl
    {
        /// <summary>
        /// The key's value does not matter, only its object identity. It is the key under which
        /// ItemDataBound handlers are stored in the Events list.
        /// </summary>
        private static readonly object ItemDataBoundEventKey = new Object();
        public InitNavigationControl()
        {
            // The field initializer runs before this body, so the default of ClientPath becomes
            // "~\UFControls" rather than the empty string.
            this._clientPath = "~\\UFControls";
        }


        [Category("主控件属性"), DefaultValue(""), Localizable(true)]
        public override Unit Width
        {
            get
            {
                // Width is kept in ViewState under its own key. Unit.Empty means the value was
                // never set, and in that case Render writes no width style.
                object width = this.ViewState["Width"];
                return width == null ? Unit.Empty : (Unit)width;
            }
            set
            {
                this.ViewState["Width"] = value;
            }
        }

        [Category("主控件属性"), DefaultValue(""), Localizable(true)]
        public override Unit Height
        {
            get
            {
                object height = this.ViewState["Height"];
                return height == null ? Unit.Empty : (Unit)height;
            }
            set
            {
                this.ViewState["Height"] = value;
            }
        }

        [Category("主控件属性"), DefaultValue(""), Localizable(true)]
        public int ColumnNum
        {
            get
            {
                object columnNum = this.ViewState["ColumnNum"];
                // ColumnNum defaults to 4 nodes per row. Render divides by this value and takes
                // the remainder by it, so a value of zero makes Render throw
                // DivideByZeroException.
                return columnNum == null ? 4 : (int)columnNum;
            }
            set
            {
                this.ViewState["ColumnNum"] = value;
            }
        }

        [Category("主控件属性"), DefaultValue(""), Localizable(true)]
        public override string CssClass
        {
            get
            {
                object cssClass = this.ViewState["CssClass"];
                return cssClass == null ? string.Empty : (string)cssClass;
            }
            set
            {
                this.ViewState["CssClass"] = value;
            }
        }

        [Category("主控件属性"), DefaultValue(""), Localizable(true)]
        [Description("设置或获取链接页面的根路径")]
        public string PageRoot
        {
            get
            {
                // A missing ViewState entry casts to null, and the getter turns that null into an
                // empty string.
                string strPageRoot = (string)this.ViewState["PageRoot"];
                return strPageRoot == null ? string.Empty : strPageRoot;
            }
            set
            {
                this.ViewState["PageRoot"] = value;
            }
        }

        [Category("主控件属性"), DefaultValue(""), Localizable(true)]
        [Description("设置或获取点击结点时执行的客户端方法")]
        public string OnNavNodeClicked
        {
            get
            {
                // Render uses this value as the name of a client-side function and appends
                // "(node)" to it. An empty value makes nodes fall back to CreateTab.
                string onClientClicked = (string)this.ViewState["OnNavNodeClicked"];
                return onClientClicked == null ? string.Empty : onClientClicked;
            }
            set
            {
                this.ViewState["OnNavNodeClicked"] = value;
            }
        }

        [Category("主控件属性"), DefaultValue(""), Localizable(true)]
        [Description("设置或获取主题")]
        public string Skin
        {
            get
            {
                string skin = (string)this.ViewState["Skin"];
                // The default skin is "Ufida". The skin name is appended to the class of the outer
                // div, giving "InitNav_Parent_DIV_Ufida".
                return skin == null ? "Ufida" : skin;
            }
            set
            {
                this.ViewState["Skin"] = value;
            }
        }

        [Category("主控件属性"), DefaultValue(""), Localizable(true)]
        [Description("资源(image/css/js)的客户端根目录")]
        public string ClientPath
        {
            get
            {
                // A null ClientPath reads as empty, so Path.Combine in Render never receives null
                // from here.
                return _clientPath == null ? string.Empty : _clientPath;
            }
            set
            {
                _clientPath = value;
            }
        }

        private string _clientPath = "";

        private CategoryCollection _CategoryItems = new CategoryCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("获取或设置分类集合")]
        [Category("主控件属性")]
        public CategoryCollection CategoryItems
        {
            get
            {
                if (_CategoryItems == null)
                {
                    _CategoryItems = new CategoryCollection();
                }
                return _CategoryItems;
            }
        }

        [Category("Action")]
        [Description("结点绑定事件")]
        public event ItemDataBoundEventHandler ItemDataBound
        {
            // Handlers are stored in the shared Events list under ItemDataBoundEventKey instead of
            // in a delegate field.
            add { Events.AddHandler(ItemDataBoundEventKey, value); }
            remove { Events.RemoveHandler(ItemDataBoundEventKey, value); }
        }

        protected void OnItemDataBound(ItemEventArgs e)
        {
            // The lookup returns the combined delegate of all subscribers, or null when there are
            // none. That null is why the check below is needed.
            ItemDataBoundEventHandler handler =
                (ItemDataBoundEventHandler)Events[ItemDataBoundEventKey];
            if (handler != null)
                handler(this, e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // The stylesheet path is always this one file under ClientPath, whatever Skin is set
            // to. ResolveUrl turns the leading "~" into an application-relative URL.
            string cssUrl = this.ResolveUrl(Path.Combine(ClientPath, "Default\\CSS\\InitNavigation\\InitNav_Ufida.css"));
            writer.Write("<LINK REL='stylesheet' TYPE='text/css' HREF='" + cssUrl + "'></LINK>");


            // AddStyleAttribute only queues the style. It is applied to the next RenderBeginTag
            // call, which is the outer div.
            if (Width != Unit.Empty)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
            }
            if (Height != Unit.Empty)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Height, Height.ToString());
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "InitNav_Parent_DIV_" + Skin);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            // This one variable is reused for every node, and each Normal node overwrites it
            // before it is used.
            string strJsFun;
            // This flag is true after the first category; it adds a 5px spacer div between
            // categories but not before the first.
            bool hasPrevious = false;
            // Each category becomes a table with one row holding two cells: one with the category
            // text, and one containing an inner table of node rows.
            foreach (CategoryItem category in CategoryItems)
            {
                if (hasPrevious)
                {
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "5px");
                    writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "0");
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);
                    writer.RenderEndTag();
                }
                // The flag is set after the spacer check, so the first category gets no spacer
                // before it.
                if (!hasPrevious)
                {
                    hasPrevious = true;
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Table);

                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "CategoryNode_TD");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.Write(category.Text);
                writer.RenderEndTag();

                writer.AddAttribute(HtmlTextWriterAttribute.Class, "NavNodeParent_TD");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.RenderBeginTag(HtmlTextWriterTag.Table);


                // The row count is rounded up. For example, 10 nodes with 4 columns gives 10/4 =
                // 2, and the remainder of 2 adds a row, making 3. Exactly 8 nodes gives 2 rows.
                // Zero nodes still gives one row, through the Count < ColumnNum test, and that row
                // is filled with empty cells.
                int nRow = category.NavNodeItems.Count / ColumnNum;
                if ((category.NavNodeItems.Count % ColumnNum != 0) || category.NavNodeItems.Count < ColumnNum)
                {
                    nRow++;
                }
                for (int i = 0; i < nRow; i++)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                    
                    // Every node slot takes two cells, an icon cell followed by a link cell.
                    for (int j = 0; j < ColumnNum; j++)
                    {
                        // Reaching Count in the middle of a row pads the rest of that row with
                        // empty cell pairs and then ends the row. With 10 nodes and 4 columns, the
                        // third row renders indexes 8 and 9, and at j = 2 it adds (4 − 2) × 2 = 4
                        // empty cells. When Count is an exact multiple of ColumnNum, this test
                        // never fires.
                        if (i * ColumnNum + j == category.NavNodeItems.Count)
                        {
                            // Even n produces an icon-class cell and odd n a content-class cell,
                            // so the padding keeps the same pairing as real nodes.
                            for (int k = (ColumnNum - j) * 2, n = 0; n < k; n++)
                            {
                                if (n % 2 == 0)
                                {
                                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "NavNodeImportPic_TD");
                                }
                                else
                                {
                                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "NavNodeContext_TD");
                                }
                                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                                writer.RenderEndTag();
                            }
                            break;
                        }
                        else
                        {
                            NavNodeItem nodeItem = category.NavNodeItems[i * ColumnNum + j];

                            #region 导航结点绑定机制

                            // The event is raised before ItemStatusType is read below. Because
                            // ItemEventArgs writes status changes through to nodeItem, a handler's
                            // change decides how this node renders.
                            ItemEventArgs args = new ItemEventArgs(nodeItem);
                            OnItemDataBound(args);

                            #endregion

                            // The button is never added to Controls. It exists only to be rendered
                            // directly into the writer further down.
                            LinkButton linkButton = new LinkButton();

                            linkButton.Text = nodeItem.Text;
                            if (nodeItem.ItemStatusType == ItemStatusType.Normal)
                            {
                                // Concatenating string.Empty turns a null PageRoot or PageName
                                // into "", because Path.Combine throws on null arguments.
                                string navPageUrl = this.ResolveUrl(Path.Combine(PageRoot + string.Empty,
                                                                       nodeItem.PageName + string.Empty));
                                // With a custom handler, the script builds a node object with
                                // PageUrl, Value and Text and passes it to that function.
                                // Otherwise the script calls CreateTab(url, text, value). Both
                                // scripts end with "return false", which cancels the link's own
                                // action.
                                if (!(string.IsNullOrEmpty(this.OnNavNodeClicked)))
                                {
                                    // Values are escaped before being placed inside single-quoted
                                    // script strings.
                                    strJsFun = "var node = new Object(); node.PageUrl = '" + HttpUtility.JavaScriptStringEncode(navPageUrl) +
                                               "'; node.Value = '" + HttpUtility.JavaScriptStringEncode(nodeItem.Value) + "'; node.Text = '" +
                                               HttpUtility.JavaScriptStringEncode(nodeItem.Text) + "';" + this.OnNavNodeClicked + "(node); return false;";
                                }
                                else
                                    strJsFun = "CreateTab('" + HttpUtility.JavaScriptStringEncode(navPageUrl) + "', '" + HttpUtility.JavaScriptStringEncode(nodeItem.Text) + "', '" + HttpUtility.JavaScriptStringEncode(nodeItem.Value) + "'); return false;";
                                linkButton.OnClientClick = strJsFun;
                            }
                            // A NoRight node is rendered disabled, and its click script only
                            // returns false.
                            if (nodeItem.ItemStatusType == ItemStatusType.NoRight)
                            {
                                linkButton.Enabled = false;
                                linkButton.OnClientClick = " return false;";
                            }

                            // Only Normal nodes get the hand cursor and the underline class that
                            // switches on hover. Every other status gets the no-drop cursor. For
                            // any status other than Normal and NoRight, OnClientClick is left
                            // unset and the button stays enabled.
                            if (nodeItem.ItemStatusType == ItemStatusType.Normal)
                            {
                                linkButton.Style.Add(HtmlTextWriterStyle.Cursor, "hand");
                                linkButton.Attributes.Add("onmouseover", "this.className='showUnderLine'");
                                linkButton.Attributes.Add("onmouseout", "this.className='HiddenUnderLine'");
                            }
                            else
                            {
                                linkButton.Style.Add(HtmlTextWriterStyle.Cursor, "no-drop");
                            }

                            // The icon cell is always rendered; the image inside it appears only
                            // when the node is important.
                            writer.AddAttribute(HtmlTextWriterAttribute.Class, "NavNodeImportPic_TD");
                            writer.RenderBeginTag(HtmlTextWriterTag.Td);
                            if (nodeItem.IsImportant)
                            {
                                // This uses Page, so the control must be on a page when it
                                // renders. The URL points to an embedded resource in the assembly
                                // that contains this type.
                                string imageUrl =
                                    Page.ClientScript.GetWebResourceUrl(
                                        typeof (InitNavigationControl),
                                        "Ufida.T.EAP.SMWebControls.InitNavigationControl.importance.gif");
                                new HtmlImage() {Src = imageUrl}.RenderControl(writer);
                            }
                            writer.RenderEndTag();

                            writer.AddAttribute(HtmlTextWriterAttribute.Class, "NavNodeContext_TD");
                            writer.RenderBeginTag(HtmlTextWriterTag.Td);
                            linkButton.RenderControl(writer);

                            writer.RenderEndTag();
                        }
                    }
                    // Ends the row, whether it was filled with nodes or cut short by padding.
                    writer.RenderEndTag();
                }
                // These four calls close, in order, the inner node table, its cell, the category
                // row and the category table.
                writer.RenderEndTag();
                writer.RenderEndTag();
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
            // Closes the outer div that was opened before the loop.
            writer.RenderEndTag();
        }
    }

    /// <summary>
    /// Wraps the node being bound. Value, Text and OP are read-only, but the ItemStatusType setter
    /// changes the underlying NavNodeItem, and Render then reads that changed status.
    /// </summary>
    public class ItemEventArgs : EventArgs
    {
        private NavNodeItem nodeItem;


        public ItemEventArgs(NavNodeItem navNodeItem)
        {
            nodeItem = navNodeItem;
        }

        public ItemStatusType ItemStatusType
        {
            get
            {
                return nodeItem.ItemStatusType;
            }
            set
            {
                nodeItem.ItemStatusType = value;
            }
        }


        public string Value
        {
            get
            {
                return nodeItem.Value;
            }
        }


        public string Text
        {
            get
            {
                return nodeItem.Text;
            }
        }


        public string OP
        {
            get
            {
                return nodeItem.OP;
            }
        }

    }
}
