/*
 * Extension helpers for server controls. Two overloads render a single control or a whole
 * collection to an HTML string. Another applies a "name:value;…" style string to a control's style
 * collection. A static helper rewrites an .aspx path into a handler URL.
 */
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using System;
using System.IO;

namespace Lanmeria.EAP.DALDAVEL.Base
{
    public static class Extensions
    {
        /// <summary>
        /// Writes each control in enumeration order into one shared writer, so the result is their
        /// concatenated HTML. This overload does not check Visible itself.
        /// </summary>
        public static string RenderToHtml(this ControlCollection controls)
        {
            using (StringWriter sw = new StringWriter())
            {
                // The writer is disposed before reading the StringWriter, so all output is in the
                // buffer when ToString runs.
                using (HtmlTextWriter writer = new HtmlTextWriter(sw))
                {
                    foreach (Control item in controls)
                    {
                        item.RenderHtml(writer);
                    }
                }
                return sw.ToString();
            }
        }
        public static string RenderToHtml(this Control control)
        {
            // An invisible control gives an empty string without rendering.
            if (!control.Visible) return string.Empty;
            using (StringWriter sw = new StringWriter())
            {
                using (HtmlTextWriter writer = new HtmlTextWriter(sw))
                {
                    control.RenderHtml(writer);
                }
                return sw.ToString();
            }
        }
        /// <summary>
        /// Picks the style collection of a WebControl first, otherwise of an HtmlControl, then adds
        /// each declaration from the string.
        /// </summary>
        public static void AddStyle(this Control control, string style)
        {
            CssStyleCollection styleCollect = null;
            if (control is WebControl)
            {
                styleCollect = (control as WebControl).Style;
            }
            else if (control is HtmlControl)
            {
                styleCollect = (control as HtmlControl).Style;
            }
            // Example: "color:red;;width:10px" splits into "color:red" and "width:10px"; the empty
            // entry is dropped, and whitespace-only entries are skipped below.
            foreach (var item in style.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!string.IsNullOrWhiteSpace(item))
                {
                    // "color:red" gives name "color" and value "red". Only the first two pieces
                    // are used, so a value containing another colon is cut at that colon.
                    var items = item.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                    styleCollect.Add(items[0], items[1]);
                }
            }
        }

        /// <summary>
        /// Example: "sys/user.aspx?id=1" becomes
        /// "sys.user,lanmeria.eap.daldavel.uip.ashx?method=loadpage&amp;id=1"; the whole result is
        /// lower-cased, query values included.
        /// </summary>
        public static string AspxUrlToDALDAVELUrl(string aspxUrl)
        {
            return aspxUrl.Replace("/", ".").Replace(".aspx?", ",Lanmeria.EAP.DALDAVEL.UIP.ashx?method=LoadPage&").Replace(".aspx", ",Lanmeria.EAP.DALDAVEL.UIP.ashx?method=LoadPage").ToLower();
        }
    }
}
