/*
 * Brings a report's column definitions in line with the user-defined items in use for its
 * vouchers: one method handles public items (fields starting with prefix + "pub") and one handles
 * private items (prefix + "pri"). Each method first hides every matching column and collects
 * matching child columns. It then asks the user-define service which items are in use, and
 * re-enables and formats the column whose field name equals the prefix plus the item's field name.
 * DealWithNotCanDisplay then clears Display on the columns left hidden, and the method calls
 * itself on the collected children. The prefix also chooses between head (1) and body (2) items.
 */
using System;
using System.Collections.Generic;
using Ufida.T.EAP.VoucherDesign.Interface;
using Ufida.T.EAP.VoucherDesign.BPE;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.ReportModel;


namespace Ufida.T.EAP.UIP
{
    public class UserDefineItmeController
    {
        private static IUserDefineService userDefineService = (IUserDefineService)Ufida.T.EAP.Aop.ServiceFactory.getService();

        /// <summary>
        /// Changes the tcis entries in place and returns nothing.
        /// </summary>
        public static void SynchronousReportByPubUserDefine(IList<string> voucherInfoNames, IList<ReportTableColumnInfo> tcis, string prefix)
        {
            if (tcis == null || tcis.Count == 0)
                return;

            // Holds the child columns hidden in the first pass; they become the column list of the
            // recursive call at the end.
            IList<ReportTableColumnInfo> childTcis = new List<ReportTableColumnInfo>();
            //表头=1，表体=2
            int columnType = 1;
            //表头表体标识：head/body
            if (prefix.ToLower().Contains("body") || prefix.ToLower().Contains("detail"))
            {
                // A prefix containing body or detail, in any case, selects body items (2); any
                // other prefix selects head items (1).
                columnType = 2;
            }

            //将表格界面中属于[公共自定义项]的TC全部设置为不显示
            foreach (ReportTableColumnInfo tci in tcis)
            {
                // A top-level column is hidden only while it is still displayable, but its
                // children are checked whether or not the parent matched.
                if (tci.CanDisplay)
                {
                    // IndexOf returning 0 is a case-insensitive starts-with test: with prefix "h",
                    // the field HPub1 matches but hpri1 does not.
                    if (tci.FieldName.IndexOf(prefix + "pub", StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        tci.CanDisplay = false;
                    }
                }
                if (tci.Childs != null && tci.Childs.Count > 0)
                {
                    foreach (ReportTableColumnInfo tct in tci.Childs)
                    {
                        if (tct.FieldName.IndexOf(prefix + "pub", StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            tct.CanDisplay = false;
                            childTcis.Add(tct);
                        }
                    }
                }
            }

            #region 展现UF表
            string voucherKey = string.Empty;
            foreach (string vcName in voucherInfoNames)
            {
                // Example: names A and B give ",A,B", and removing the leading comma leaves "A,B";
                // an empty list gives an empty key.
                voucherKey += "," + vcName;
            }
            if (voucherKey.StartsWith(","))
            {
                voucherKey = voucherKey.Substring(1);
            }

            IList<UserDefineItemInfo> usedPubUserDefineItems = userDefineService.GetUsedPubUserDefineItems(voucherKey);
            // With no item list, only the collected child columns get Display cleared; the
            // top-level columns keep CanDisplay false from the first pass, and no recursion
            // happens.
            if (usedPubUserDefineItems == null)
            {
                DealWithNotCanDisplay(childTcis);
                return;
            }
            foreach (UserDefineItemInfo uddi in usedPubUserDefineItems)
            {
                ReportTableColumnInfo tc = null;
                foreach (ReportTableColumnInfo rtc in tcis)
                {
                    // The first column whose field name equals the prefix plus the item's field
                    // name, ignoring case, is used; an item whose Type differs from columnType
                    // matches no column.
                    if (rtc.FieldName.Equals(prefix + uddi.FieldName, StringComparison.CurrentCultureIgnoreCase)
                        && uddi.Type == columnType)
                    {
                        tc = rtc;
                        break;
                    }
                }
                if (tc != null)
                {
                    string format = null;
                    #region 设置格式
                    if (uddi.IsDecimal)  //相当于浮点数自定义项
                    {
                        // Example: Precision 2 gives "N2"; Int and Bool items get "N0" instead.
                        format = "N" + uddi.Precision.ToString();
                        if (uddi.FieldType == "Int" || uddi.FieldType == "Bool")
                        {
                            format = "N0";
                        }
                    }
                    else
                    {
                        if (uddi.FieldType == "Date" || uddi.FieldType == "DateTime" || uddi.FieldType == "Datetime")
                        {
                            format = "D";
                        }
                        // A default of the system date or login date makes the column a date
                        // format even when FieldType is not a date type.
                        if (uddi.DefaultValue == "[%SystemDate%]" || uddi.DefaultValue == "[%LoginDate%]")
                        {
                            format = "D";
                        }
                    }
                    #endregion
                    string outputValue = null;
                    #region 设置输出状态
                    if (uddi.FieldType == "Bool")
                    {
                        // Report expression that yields an empty string for a null field, and
                        // otherwise the yes or no parameter depending on whether the value as an
                        // integer is 1.
                        outputValue = "=IIf(isNothing(Fields!" + tc.FieldName + ".Value),\"\", IIf(CInt(Fields!" + tc.FieldName + ".Value)=1,Parameters!yes.Value,Parameters!no.Value))";
                    }
                    else if (uddi.FieldType == "Date" || uddi.DefaultValue == "[%SystemDate%]" || uddi.DefaultValue == "[%LoginDate%]")
                    {
                        // Date values show their first 10 characters, and a DateTime in the branch
                        // below shows its first 19.
                        outputValue = "=IIf(IsNothing(Fields!" + tc.FieldName + ".Value),\"\",Left(Fields!" + tc.FieldName + ".Value,10))";
                    }
                    else if (uddi.FieldType == "DateTime")
                    {
                        outputValue = "=IIf(IsNothing(Fields!" + tc.FieldName + ".Value),\"\",Left(Fields!" + tc.FieldName + ".Value,19))";
                    }
                    #endregion
                    string style = "TextAlign:Left";
                    #region 设置显示模式
                    if (uddi.IsDecimal)
                    {
                        // Decimal items replace the left alignment with red colouring for negative
                        // values, and a Bool item then overrides either style with centring.
                        style = "Color:=IIf(not isNothing(Me.Value) And Me.Value<0,\"Red\",\"Black\")";
                    }
                    if (uddi.FieldType == "Bool")
                    {
                        style = "TextAlign:Center";
                    }
                    #endregion

                    tc.Title = uddi.Title;
                    tc.CanDisplay = true;
                    tc.Format = format;
                    tc.OutputValue = outputValue;
                    tc.Style = style;
                    // DataType is 1 only for decimal items that are not Bool; every other column
                    // gets 0 and loses summing and totals.
                    tc.DataType = ((uddi.IsDecimal && uddi.FieldType != "Bool") ? 1 : 0);
                    if (tc.DataType == 0)
                    {
                        tc.CanSum = AggregateType.None;
                        tc.TotalSum = false;
                    }
                }
            }
            #endregion

            // Clears Display on every column in this list that is still not displayable, including
            // those that matched no used item.
            DealWithNotCanDisplay(tcis);

            if (childTcis.Count > 0)
            {
                // Each call goes one level deeper, because the children's own Childs are scanned
                // there; the recursion stops at a level with no matching children.
                SynchronousReportByPubUserDefine(voucherInfoNames, childTcis, prefix);
            }
        }


        /// <summary>
        /// Follows the same flow as the public version, with prefix + "pri" fields and items from
        /// the private-item queries.
        /// </summary>
        public static void SynchronousReportByPriUserDefine(string voucherInfoName, IList<ReportTableColumnInfo> tcis, string prefix)
        {
            if (tcis == null || tcis.Count == 0)
                return;

            //pri类型，表头=1，表体=2,应收单存在多个子表
            int columnType = 1;
            if (prefix.ToLower().Contains("body") || prefix.ToLower().Contains("detail"))
            {
                columnType = 2;
            }


            IList<ReportTableColumnInfo> childTcis = new List<ReportTableColumnInfo>();

            //将表格界面中属于[私有自定义项]的TC全部设置为不显示
            foreach (ReportTableColumnInfo tci in tcis)
            {
                if (tci.CanDisplay)
                {
                    if (tci.FieldName.IndexOf(prefix + "pri", StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        tci.CanDisplay = false;
                    }
                }
                if (tci.Childs != null && tci.Childs.Count > 0)
                {
                    foreach (ReportTableColumnInfo tct in tci.Childs)
                    {
                        if (tct.FieldName.IndexOf(prefix + "pri", StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            tct.CanDisplay = false;
                            childTcis.Add(tct);
                        }
                    }
                }
            }

            IList<UserDefineItemInfo> usedPriUserDefineItems = null;
            //表头
            if (columnType == 1)
            {
                // Head items are queried by voucher name; body items go through the voucher-detail
                // query with an empty second argument.
                usedPriUserDefineItems = userDefineService.GetUsedPriUserDefineItems(voucherInfoName);
            }
            else
            {
                usedPriUserDefineItems = userDefineService.GetUsedPriUserDefineItems_VoucherDetail(voucherInfoName, string.Empty);
            }
            if (usedPriUserDefineItems == null)
            {
                DealWithNotCanDisplay(childTcis);
                return;
            }
            foreach (UserDefineItemInfo uddi in usedPriUserDefineItems)
            {
                // Items whose field name contains pub are skipped in this private pass.
                if (uddi.FieldName.Contains("pub"))
                    continue;
                ReportTableColumnInfo tc = null;
                foreach (ReportTableColumnInfo rtc in tcis)
                {
                    if (rtc.FieldName.Equals(prefix + uddi.FieldName, StringComparison.CurrentCultureIgnoreCase)
                        && uddi.Type == columnType)
                    {
                        tc = rtc;
                        break;
                    }
                }
                if (tc != null)
                {
                    string format = null;
                    #region 设置格式
                    if (uddi.IsDecimal)
                    {
                        format = "N" + uddi.Precision.ToString();
                        if (uddi.FieldType == "Int" || uddi.FieldType == "Bool")
                        {
                            format = "N0";
                        }
                    }
                    else
                    {
                        if (uddi.FieldType == "Date" || uddi.FieldType == "DateTime" || uddi.FieldType == "Datetime")
                        {
                            format = "D";
                        }
                        if (uddi.DefaultValue == "[%SystemDate%]" || uddi.DefaultValue == "[%LoginDate%]")
                        {
                            format = "D";
                        }
                    }
                    #endregion
                    string outputValue = null;
                    #region 设置输出状态
                    if (uddi.FieldType == "Bool")
                    {
                        outputValue = "=IIf(isNothing(Fields!" + tc.FieldName + ".Value),\"\", IIf(CInt(Fields!" + tc.FieldName + ".Value)=1,Parameters!yes.Value,Parameters!no.Value))";
                    }
                    else if (uddi.FieldType == "Date" || uddi.FieldType == "DateTime" || uddi.FieldType == "Datetime" || uddi.DefaultValue == "[%SystemDate%]" || uddi.DefaultValue == "[%LoginDate%]")
                    {
                        // Unlike the public version, every date type, including DateTime and a
                        // date default, is cut to its first 10 characters.
                        outputValue = "=IIf(IsNothing(Fields!" + tc.FieldName + ".Value),\"\",Left(Fields!" + tc.FieldName + ".Value,10))";
                    }
                    #endregion
                    string style = "TextAlign:Left";
                    #region 设置显示模式
                    if (uddi.IsDecimal)
                    {
                        style = "Color:=IIf(not isNothing(Me.Value) And Me.Value<0,\"Red\",\"Black\")";
                    }
                    if (uddi.FieldType == "Bool")
                    {
                        style = "TextAlign:Center";
                    }
                    #endregion

                    tc.Title = uddi.Title;
                    tc.CanDisplay = true;
                    tc.Format = format;
                    tc.OutputValue = outputValue;
                    tc.Style = style;
                    tc.DataType = ((uddi.IsDecimal && uddi.FieldType != "Bool") ? 1 : 0);
                    if (tc.DataType == 0)
                    {
                        tc.CanSum = AggregateType.None;
                        tc.TotalSum = false;
                    }
                }
            }

            DealWithNotCanDisplay(tcis);

            //递归
            if (childTcis.Count > 0)
            {
                SynchronousReportByPriUserDefine(voucherInfoName, childTcis, prefix);
            }
        }


        /// <summary>
        /// Sets Display to false on any column whose CanDisplay is false; columns with CanDisplay
        /// true keep their Display value, and a null or empty list does nothing.
        /// </summary>
        private static void DealWithNotCanDisplay(IList<ReportTableColumnInfo> tcis)
        {
            if (tcis == null || tcis.Count == 0)
            {
                return;
            }
            //将没有进行定义的[自定义项]维护为隐藏
            foreach (ReportTableColumnInfo rtc in tcis)
            {
                if (rtc.CanDisplay == false && rtc.Display == true)
                {
                    rtc.Display = false;
                }
            }
        }
    }
}
