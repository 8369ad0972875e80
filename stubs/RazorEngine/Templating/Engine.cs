// Replacement for RazorEngine (no registry serves it): the process-wide template service.
using RazorEngine.Configuration;

namespace RazorEngine.Templating
{
    public static class Engine
    {
        private static IRazorEngineService razor;

        /// <summary>
        /// The service Razor templates are run by; one with the default configuration until set.
        /// </summary>
        public static IRazorEngineService Razor
        {
            get { return razor ?? (razor = RazorEngineService.Create(new TemplateServiceConfiguration())); }
            set { razor = value; }
        }
    }
}
