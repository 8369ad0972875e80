#pragma warning disable 1591

/// <summary>
/// commonpage_carddesigner_customvoucherdesign 的自动生成类。
/// </summary>
/// <remarks>
/// 自动生成的字段定义。修改字段定义的可访问性，请更改 
/// 自动生成的设计器文件，将字段的修饰符
/// 从“private”更改为“protected”或“public”。
/// </remarks>
public partial class commonpage_carddesigner_customvoucherdesign {
    
    /// <summary>
    /// form1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。修改字段定义的可访问性，请更改 
    /// 自动生成的设计器文件，将字段的修饰符
    /// 从“private”更改为“protected”或“public”。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// divDesigner 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。修改字段定义的可访问性，请更改 
    /// 自动生成的设计器文件，将字段的修饰符
    /// 从“private”更改为“protected”或“public”。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDesigner;
}
