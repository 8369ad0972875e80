using System.Collections.Generic;
using System.Linq;
using System.Web.UI;

/// <summary>
/// The parameters of a page that come either in its query string or, for a request whose
/// parameters are too long for a URL, in the session: the query's PowerRequestKey then names the
/// session entry that holds them (a dictionary of name to value), and the page hands the pairs on
/// to its script.
/// </summary>
public static class PowerRequest
{
    public const string KeyName = "PowerRequestKey";

    /// <summary>
    /// The key of the session entry of the request's parameters; empty when there is none.
    /// </summary>
    public static string GetPowerRequestKey(Page page)
    {
        return page.Request.QueryString[KeyName] ?? string.Empty;
    }

    /// <summary>
    /// The parameter's value: from the session entry when the request names one that holds it,
    /// else from the query string; empty when neither has it (the pages read an absent one as "").
    /// </summary>
    public static string QueryString(Page page, string name)
    {
        IDictionary<string, string> parameters = GetParameters(page);
        string value;
        if (parameters != null && parameters.TryGetValue(name, out value))
        {
            return value;
        }
        return page.Request.QueryString[name] ?? string.Empty;
    }

    /// <summary>
    /// The names of the session entry's parameters, as the items of a script array ('a','b').
    /// </summary>
    public static string GetPowerRequestDicKeysString(Page page)
    {
        IDictionary<string, string> parameters = GetParameters(page);
        return parameters == null ? string.Empty : ToScriptArray(parameters.Keys);
    }

    /// <summary>
    /// The values of the session entry's parameters, in the order of their names.
    /// </summary>
    public static string GetPowerRequestDicValuesString(Page page)
    {
        IDictionary<string, string> parameters = GetParameters(page);
        return parameters == null ? string.Empty : ToScriptArray(parameters.Values);
    }

    private static IDictionary<string, string> GetParameters(Page page)
    {
        string key = GetPowerRequestKey(page);
        if (key.Length == 0 || page.Session == null)
        {
            return null;
        }
        return page.Session[key] as IDictionary<string, string>;
    }

    private static string ToScriptArray(IEnumerable<string> items)
    {
        return string.Join(",", items.Select(item => "'" + System.Web.HttpUtility.JavaScriptStringEncode(item) + "'").ToArray());
    }
}
