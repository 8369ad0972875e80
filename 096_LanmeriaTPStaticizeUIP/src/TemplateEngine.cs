/*
 * Sets up one RazorEngine service per process with unencoded output and installs it as
 * Engine.Razor. Parse compiles and runs a template keyed by the MD5 of its text, so identical text
 * reuses the compiled entry.
 */
using RazorEngine.Configuration;
using RazorEngine.Templating;
using RazorEngine.Text;
using System.Collections.Generic;

namespace Lanmeria.TP.Staticize.UIP
{
    public class TemplateEngine
    {
        private static object _lock = new object();
        private static IRazorEngineService _service;
        private static List<string> _cache = new List<string>();

        static TemplateEngine()
        {
            if (_service == null)
            {
                lock (_lock)
                {
                    if (_service == null)
                    {
                        var config = new RazorEngine.Configuration.TemplateServiceConfiguration();
                        // Model values are written into the output as they are, without HTML
                        // encoding.
                        config.EncodedStringFactory = new RawStringFactory(); // Raw string encoding.  
                        _service = RazorEngineService.Create(config);
                        Engine.Razor = _service;
                    }
                }
            }
        }

        public static string Parse(string template, object model)
        {
            // An edited template hashes to a new key and is compiled again, not matched to the old
            // entry.
            return Engine.Razor.RunCompile(template, StaticizeUtility.MD5(template), null, model);
        }
    }
}
