/*
 * Declares a public class whose only member is a parameterless constructor with an empty body, so
 * it holds no state and does no work.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Ufida.T.UIP.Common.BaseCodeBehind;
using Ufida.T.UIP.Common;
using Ufida.T.UIP.Inner.DataStruct;
using Ufida.T.EAP.Domains;
using Ufida.T.MP.DTO;
using Ufida.T.MP.Interface;
using Ufida.T.EAP.Interface;
public class ReferenceHistoryData
{
	public ReferenceHistoryData(){}
}
