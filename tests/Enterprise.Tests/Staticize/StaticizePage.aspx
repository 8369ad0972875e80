<%@ Page Language="C#" %>
<%-- A page of the staticize tests: it holds the controller factory its template names, and writes
     that name ("type,assembly"). The controller gives two scripts merged into one file, a style and
     an inline script, from the template's folder. --%>
<script runat="server">
    public class Factory : Lanmeria.TP.Staticize.UIP.StaticizeControllerFactory
    {
        public override Lanmeria.TP.Staticize.UIP.IStaticizeController GetController(Lanmeria.TP.Staticize.UIP.StaticizeContext context)
        {
            return new Controller();
        }
    }

    public class Controller : Lanmeria.TP.Staticize.UIP.IStaticizeController
    {
        public Lanmeria.TP.Staticize.UIP.StaticizeContext StaticizeContext { get; set; }

        public void InitForStaticize()
        {
            StaticizeContext.TempFileNamePrefix = "Search";
            StaticizeContext.Parts.Add(new Lanmeria.TP.Staticize.UIP.StaticizePart { MergeId = "scripts", Url = "~/tplus/BAPView/a.js" });
            StaticizeContext.Parts.Add(new Lanmeria.TP.Staticize.UIP.StaticizePart { MergeId = "scripts", Url = "~/tplus/BAPView/b.js" });
            StaticizeContext.Parts.Add(new Lanmeria.TP.Staticize.UIP.StaticizePart { Id = "style", Url = "~/tplus/BAPView/c.css" });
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
        Response.Write(typeof(Factory).FullName + "," + typeof(Factory).Assembly.GetName().Name);
    }
</script>
