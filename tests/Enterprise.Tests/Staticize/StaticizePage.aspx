<%@ Page Language="C#" %>
<%-- A page of the staticize tests: it builds itself as a static page from a template with its
     controller, whose two scripts (beside this page) are merged into one file, with a style and an
     inline script, and writes the static page's URL (a closing script tag in its code is split, as it
     would end the code's block). --%>
<script runat="server">
    public class Controller : Lanmeria.TP.Staticize.UIP.IStaticizeController
    {
        public Lanmeria.TP.Staticize.UIP.StaticizeContext StaticizeContext { get; set; }

        public void InitForStaticize()
        {
            StaticizeContext.TempFileNamePrefix = "Search";
            StaticizeContext.Parts.Add(new Lanmeria.TP.Staticize.UIP.StaticizePart { MergeId = "scripts", Url = "~/tests/Enterprise.Tests/Staticize/a.js" });
            StaticizeContext.Parts.Add(new Lanmeria.TP.Staticize.UIP.StaticizePart { MergeId = "scripts", Url = "~/tests/Enterprise.Tests/Staticize/b.js" });
            StaticizeContext.Parts.Add(new Lanmeria.TP.Staticize.UIP.StaticizePart { Id = "style", Url = "~/tests/Enterprise.Tests/Staticize/c.css" });
            StaticizeContext.Parts.Add(new Lanmeria.TP.Staticize.UIP.StaticizePart { Result = "var inline = 3;" });
        }

        public void BeforeSetModel(object model)
        {
        }

        public void AfterSetModel(object model)
        {
        }

        public void OnExists(string url)
        {
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        Lanmeria.TP.Staticize.UIP.StaticizeContext context = new Lanmeria.TP.Staticize.UIP.StaticizeContext
        {
            RequestUrl = Request.Url,
            RequestParams = new System.Collections.Generic.Dictionary<string, object> { { "title", Request.QueryString["title"] } },
            Template = "<html><head>@foreach (var css in Model.CssUrls) {<link href=\"@css\" />}@foreach (var js in Model.JavaScriptUrls) {<script src=\"@js\"></scr" + "ipt>}"
                + "</head><body><h1>@Model.RequestParams[\"title\"]</h1><script>@Model.ScriptString</scr" + "ipt></body></html>"
        };
        Controller controller = new Controller { StaticizeContext = context };
        controller.InitForStaticize();
        Response.Write(Lanmeria.TP.Staticize.UIP.StaticizeRunner.Run(controller));
    }
</script>
