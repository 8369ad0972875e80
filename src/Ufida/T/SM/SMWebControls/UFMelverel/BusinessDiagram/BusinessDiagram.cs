using System.Web.UI;

namespace Ufida.T.SM.SMWebControls.UFMelverel.BusinessDiagram
{
    /// <summary>
    /// 业务流程图：主页的业务流程图控件，即 Diagram（按 ConfigPath 的配置文件画 DiagramName 指定的图）。
    /// </summary>
    [ToolboxData("<{0}:BusinessDiagram runat=\"server\"></{0}:BusinessDiagram>")]
    public class BusinessDiagram : Ufida.T.SM.SMWebControls.Diagram.Diagram
    {
    }
}
