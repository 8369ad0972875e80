/*
 * Empty class whose only member is a parameterless constructor that does nothing.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Ufida.T.UIP.Common.BaseCodeBehind;
using Ufida.T.UIP.Inner.DataStruct;
using Ufida.T.MP.Interface;
using Ufida.T.EAP.Utils;
using Ufida.T.EAP.Const;
public class _5ShowPraResult
{
	public _5ShowPraResult(){}
}
