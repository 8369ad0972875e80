using System.IO;

namespace Lanmeria.TP.Staticize.UIP
{
    /// <summary>
    /// The controller factory that the shipped templates (BAPView/*.cshtml, view/mb/*.cshtml) name:
    /// its controller builds a template's page, named after the template, with the script that every
    /// page of the site includes (js/tp.js.ashx) as its part.
    /// </summary>
    public class TemplateControllerFactory : StaticizeControllerFactory
    {
        public override IStaticizeController GetController(StaticizeContext context)
        {
            return new TemplateController();
        }

        private class TemplateController : IStaticizeController
        {
            public StaticizeContext StaticizeContext { get; set; }

            public void InitForStaticize()
            {
                StaticizeContext.TempFileNamePrefix = Path.GetFileNameWithoutExtension(StaticizeContext.RequestUrl.LocalPath);
                StaticizeContext.Parts.Add(new StaticizePart { Url = "~/js/tp.js.ashx" });
            }

            public void BeforeSetModel(dynamic model)
            {
            }

            public void AfterSetModel(dynamic model)
            {
            }

            public void OnExists(string url)
            {
            }
        }
    }
}
