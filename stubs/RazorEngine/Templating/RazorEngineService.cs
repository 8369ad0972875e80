// Replacement for RazorEngine (no registry serves it): compiles each template into a class of
// its own with the C# compiler (CodeDom: Roslyn or Mono's mcs) and runs it.
using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Linq;
using RazorEngine.Configuration;

namespace RazorEngine.Templating
{
    public class RazorEngineService : IRazorEngineService
    {
        private readonly TemplateServiceConfiguration config;
        private readonly ConcurrentDictionary<string, Lazy<Type>> templates = new ConcurrentDictionary<string, Lazy<Type>>();

        private RazorEngineService(TemplateServiceConfiguration config)
        {
            this.config = config;
        }

        public static IRazorEngineService Create(TemplateServiceConfiguration config)
        {
            return new RazorEngineService(config);
        }

        public string RunCompile(string templateSource, string name, Type modelType, object model)
        {
            Type type = templates.GetOrAdd(name ?? templateSource, key => new Lazy<Type>(() => Compile(templateSource, modelType ?? (model == null ? null : model.GetType())))).Value;
            TemplateBase template = (TemplateBase)Activator.CreateInstance(type);
            template.Model = model;
            template.Encoder = config.EncodedStringFactory;
            template.Execute();
            return template.Output;
        }

        private static Type Compile(string templateSource, Type modelType)
        {
            string className = "Template_" + Guid.NewGuid().ToString("N");
            string source = new TemplateTranslator(templateSource).ToClass("RazorEngine.Compiled", className);
            CompilerParameters parameters = new CompilerParameters { GenerateInMemory = true, GenerateExecutable = false };
            parameters.ReferencedAssemblies.AddRange(new[] { "System.dll", "System.Core.dll", "Microsoft.CSharp.dll", typeof(TemplateBase).Assembly.Location });
            if (modelType != null && !modelType.Assembly.IsDynamic && !string.IsNullOrEmpty(modelType.Assembly.Location))
            {
                parameters.ReferencedAssemblies.Add(modelType.Assembly.Location);
            }
            using (CodeDomProvider provider = CodeDomProvider.CreateProvider("CSharp"))
            {
                CompilerResults results = provider.CompileAssemblyFromSource(parameters, source);
                CompilerError[] errors = results.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).ToArray();
                if (errors.Length > 0)
                {
                    throw new InvalidOperationException("Template compilation failed: " + string.Join("; ", errors.Select(e => "(" + e.Line + "," + e.Column + ") " + e.ErrorText)));
                }
                return results.CompiledAssembly.GetType("RazorEngine.Compiled." + className);
            }
        }
    }
}
