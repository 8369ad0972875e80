using System.Globalization;
using System.Resources;
using System.Web.Compilation;

/// <summary>
/// Serves ASP.NET's global resources (HttpContext.GetGlobalResourceObject(classKey, key)) from the
/// resource data that ResourceHelper reads: class "UA" is the resource "Resources.UA". Set as
/// resourceProviderFactoryType in web.config.
/// </summary>
public class GlobalResourceProviderFactory : ResourceProviderFactory
{
    public override IResourceProvider CreateGlobalResourceProvider(string classKey)
    {
        // Mono hands the class key on with the "Resources." prefix already added.
        return new GlobalResourceProvider(classKey.StartsWith("Resources.") ? classKey.Substring("Resources.".Length) : classKey);
    }

    public override IResourceProvider CreateLocalResourceProvider(string virtualPath)
    {
        return null;
    }

    private class GlobalResourceProvider : IResourceProvider
    {
        private readonly string module;

        internal GlobalResourceProvider(string module)
        {
            this.module = module;
        }

        public object GetObject(string resourceKey, CultureInfo culture)
        {
            return ResourceHelper.GetResourceValue(this.module, resourceKey);
        }

        public IResourceReader ResourceReader
        {
            get { return null; }
        }
    }
}
