/*
 * Holds the display settings of one list entry: its text, link address, link target frame and
 * image folder path, each a plain string property over its own field. The attributes only describe
 * the properties to designers and data binding; no value is checked or changed when a property is
 * set.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI.Design;

namespace Ufida.T.SM.SMWebControls.CustomPanel
{
    /// <summary>
    /// 单个列表项的内容属性设置
    /// </summary>
    public class Item
    {
        #region 参数设置
        /// <summary>
        /// 列表项的文字内容
        /// </summary>
        [Description("文字列表内容"),
       Bindable(true),
       Category("ItemStyle")]
        public string Text
        {
            get { return _text; }
            set { this._text = value; }
        }
        string _text;
        /// <summary>
        /// 列表项的超链接
        /// </summary>
        [Description("列表文字的超链接地址"),
       Bindable(true),
       DefaultValue(""),
       Category("ItemStyle")]
        public string Url
        {
            get { return _url; }
            set { this._url = value; }
        }
        string _url;
        string _target;
        /// <summary>
        /// 列表项超链接的目标框架
        /// </summary>
        [Description("超链接的目标框架"),
        Category("ItemStyle")]
        public string Target
        {
            get { return _target; }
            set { this._target = value; }
        }

        /// <summary>
        /// The only property with a non-null starting value; Text, Url and Target start as null
        /// until they are assigned.
        /// </summary>
        private string _imgPath = "UfControls/Default/Images/";
        /// <summary>
        /// 图片路径
        /// </summary>
        [Description("图片路径"),
       Bindable(true),
       Category("ItemStyle")]
        public string ImgPath
        {
            get { return _imgPath; }
            set { this._imgPath = value; }
        }
        #endregion

    }
}
