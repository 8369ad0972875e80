/*
 * Renders an ASP.NET page into memory so its output can be reused instead of sent to the response.
 * On load it takes a staticize controller from the logical call context and lets the controller's
 * current part handle the page's Load event. On render it removes form tags and puts the Scripts
 * block in front. It stores the combined markup in the call context under "ResponseResult". It
 * then splits that markup into script-free HTML ("ResponseResult_Html") and the joined script
 * bodies ("ResponseResult_Js"), which UrlResxReader reads back after Server.Execute.
 */
using Lanmeria.EAP.DALDAVEL.Base.Abstractions;
using Lanmeria.EAP.TSystem.Web.UI;
using System;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Text.RegularExpressions;

namespace Lanmeria.TP.Staticize.UIP
{
    public class DynamicPage : PageAspx
    {
        /// <summary>
        /// The whole rendered page builds up here, not in the response, so Render can process it
        /// afterwards.
        /// </summary>
        private StringBuilder _content = new StringBuilder();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The controller is null unless the code that executes this page stored it under
            // "Controller" first. Each link of the chain is checked before the event is raised.
            this.Controller = CallContext.GetData("Controller") as IStaticizeController;
            if (this.Controller != null && this.Controller.StaticizeContext != null && this.Controller.StaticizeContext.CurrentPart !=null)
            {
                this.Controller.StaticizeContext.CurrentPart.InvokeEvent("Load", this);
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // The writer passed in is not used, so nothing reaches the response. Output goes into
            // _content instead.
            Writer = new HtmlTextWriter(new StringWriter(_content));
            base.Render(Writer);

            string html = _content.ToString();
            // Example: `<form id="f" method="post">x</form>` becomes `x`.
            html = Regex.Replace(html, @"\<form[^\>]*\>", "").Replace("</form>", "");
            // A null Scripts value concatenates as an empty string and leaves an empty script
            // element.
            html = "<script type='text/javascript'>" + Scripts + "</script>" + html;
            CallContext.SetData("ResponseResult", html);//页面内容结果数据

            //剥离javascript脚本和html脚本
            StringBuilder sbScripts = new StringBuilder();
            // Only script elements whose body has no '<' match. Group 1 captures the body.
            var regex = new Regex(@"<script[^>]*>([^<]*)</script>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            var matches = regex.Matches(html);
            // A single pass does both jobs: the evaluator adds each body plus ';' to sbScripts and
            // removes the element. Example: `<script>a()</script><p/>` gives html `<p/>` and js
            // `a();`.
            var htmlWithoutScripts = regex.Replace(html, m =>
            {
                sbScripts.Append(m.Groups[1].Value + ";");
                return "";
            });

            //二次修复 截取可能存在脚本, 统一返回为空
            htmlWithoutScripts = Regex.Replace(htmlWithoutScripts, @"var logindate=['""][^'""]+['""]", "", RegexOptions.IgnoreCase);
            // These three statements are removed by exact text match only, so any other spacing
            // leaves them in place.
            string js = sbScripts.ToString().Replace("var cur=document.getElementById('tempScript');", "")
                                                               .Replace("var parentC=cur.parentNode;", "")
                                                               .Replace("parentC.removeChild(cur);", "");
            //二次修复 截取可能存在脚本, 统一返回为空
            js = Regex.Replace(js, @"var logindate=['""][^'""]+['""]", "", RegexOptions.IgnoreCase);

            // These are kept apart from ResponseResult so a caller can take either the combined
            // page or the split parts.
            CallContext.SetData("ResponseResult_Html", htmlWithoutScripts);
            CallContext.SetData("ResponseResult_Js", js);
        }

        /// <summary>
        /// Adds ctrl to the first parent that exists: the given container, then the page's form,
        /// then the page itself.
        /// </summary>
        public void AppendControl(Control container, Control ctrl)
        {
            if (container != null)
            {
                container.Controls.Add(ctrl);
                return;
            }
            else if (this.Form != null)
            {
                this.Form.Controls.Add(ctrl);
            }
            else
            {
                this.Controls.Add(ctrl);
            }
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        public Boolean IsResourceRegisted { get { return true; } }

        /// <summary>
        /// Set only in Render, so it is null before the page renders.
        /// </summary>
        public HtmlTextWriter Writer { get; private set; }
        public String Scripts { get; set; }
        public IStaticizeController Controller { get; set; }
    }
}
