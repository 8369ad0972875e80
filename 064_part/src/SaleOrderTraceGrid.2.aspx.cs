public partial class SA_Report_SaleOrderTraceTool_SaleOrderTraceGrid : Ufida.T.EAP.WebUI.DocModel     //页面UI类    
{
}
