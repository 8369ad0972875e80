/*
 * Holds no fields or methods apart from an empty parameterless constructor, so an instance carries
 * nothing.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Ufida.T.UIP.Common.BaseCodeBehind;
using Ufida.T.EAP.Utils;
using Ufida.T.MP.Check;
using Ufida.T.UIP.Inner.DataStruct;
using Ufida.T.MP.Interface;
using Ufida.T.EAP.Const;
using Ufida.T.EAP.Domains;
using Ufida.T.UIP.Common;
using Ufida.T.MP.DTO;
using Ufida.T.EAP.Interface;
public class _4RunPra
{
	public _4RunPra(){}
}
