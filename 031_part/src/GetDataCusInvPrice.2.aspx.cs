using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using AjaxPro;
using Ufida.T.DI.UIP;
using Ufida.T.DI.UIP.WebCore;
using Ufida.T.EAP.Core;
using Ufida.T.EAP.WebOA;
using Ufida.T.EAP.DataStruct;
// using Ufida.T.EAP.Engine; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Service.Engine that 107 names as Engine
using Ufida.T.DI.BE;
using Ufida.T.EAP.WebControls;
using Ufida.T.BAP.Web;
using Ufida.T.EAP.Voucher.WebComponent;
// using Ufida.T.EAP.DTO.Interface; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.EAP.Voucher;
using Ufida.T.EAP.Voucher.WebController;

public partial class BaseInfo_PriceStrategy_GetDataCusInvPrice
{
}
