// Replacement for RazorEngine (no registry serves it): the template service.
using System;

namespace RazorEngine.Templating
{
    public interface IRazorEngineService
    {
        /// <summary>
        /// Runs the template with the model, compiling it first unless a template was compiled
        /// under that name already; returns what it writes.
        /// </summary>
        string RunCompile(string templateSource, string name, Type modelType, object model);
    }
}
