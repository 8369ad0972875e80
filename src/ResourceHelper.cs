using System.Collections.Generic;
using System.Resources;

/// <summary>
/// Reads the texts of the resource data by module name: module "Account" is the resource
/// "Resources.Account" that Resources.Account reads too.
/// </summary>
public static class ResourceHelper
{
    private static readonly Dictionary<string, ResourceManager> managers = new Dictionary<string, ResourceManager>();

    public static string GetResourceValue(string module, string key)
    {
        ResourceManager manager;
        lock (managers)
        {
            if (!managers.TryGetValue(module, out manager))
            {
                manager = new ResourceManager("Resources." + module, typeof(ResourceHelper).Assembly);
                managers[module] = manager;
            }
        }
        return manager.GetString(key);
    }
}
