/*
 * Defines data types for the card-designer page: an empty partial page class, a record of one
 * table's sync details, a text/value pair, and a list of such pairs. The list is searched linearly
 * from text to value or back, and each lookup returns the first match or an empty string.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ufida.T.EAP.VoucherDesign.Interface;
using Ufida.T.EAP.VoucherDesign.Interface.BaseData;
using Ufida.T.EAP.VoucherDesign.Interface.Element;
using Ufida.T.EAP.VoucherDesign.Interface.Utils;
using AjaxPro;
using DataSetHelper;
using System.Data;
using Ufida.T.EAP.Voucher.Interface;
using Ufida.T.EAP.Voucher.Interface.Util;
using Ufida.T.EAP.Voucher.Interface.BaseData;
using Ufida.T.EAP.UIP;
using UFConst_Sys_SenConfig = Ufida.T.EAP.Voucher.Interface.UFCommon;

public partial class commonpage_carddesigner_customvoucherdesign : System.Web.UI.Page
{
}

public class SyncInfoTable
{
    public bool isSumDetail;
    public string name;
    public string title;
    public string sumFrom;
    public string tableType;
    public DataTable dtInfo;
}

public struct SSumItem
{
    public string Text;
    public string Value;

    public SSumItem(string text, string value)
    {
        Text = text;
        Value = value;
    }
}

public class SCollSum : System.Collections.CollectionBase
{
    public void Add(string txt, string val)
    {
        List.Add(new SSumItem(txt, val));
    }

    public void Add(SSumItem sItem)
    {
        List.Add(sItem);
    }

    /// <summary>
    /// Removes only the first stored pair equal to the argument; struct equality compares both Text
    /// and Value.
    /// </summary>
    public void Remove(SSumItem sItem)
    {
        List.Remove(sItem);
    }

    public void Remove(string txt)
    {
        // Walks backwards so RemoveAt does not shift entries not yet visited; two items with the
        // same Text are both removed.
        for (int i = List.Count - 1; i >= 0; i--)
        {
            SSumItem item = (SSumItem)List[i];
            if (item.Text == txt)
            {
                List.RemoveAt(i);
            }
        }
    }

    public string GetTextByValue(string value)
    {
        foreach (SSumItem item in List)
        {
            if (item.Value == value)
            {
                return item.Text;
            }
        }
        // An empty result cannot be told apart from a matching item whose Text is empty.
        return string.Empty;
    }

    public string this[string txt]
    {
        get
        {
            foreach (SSumItem item in List)
            {
                if (item.Text == txt)
                {
                    return item.Value;
                }
            }
            return string.Empty;
        }
    }
}
