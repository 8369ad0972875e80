using System.Web;
using AjaxPro;

/// <summary>
/// ManufactureOrderTraceTree 的摘要说明
/// </summary>
public class ManufactureOrderTraceTree
{
    /// <summary>
    /// Has no members beyond the default constructor.
    /// </summary>
    public ManufactureOrderTraceTree()
    {
    }
}
