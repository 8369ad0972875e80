/*
 * Exposes two AjaxPro methods that ask IDTODictService to turn one voucher definition and its
 * dependent rows into SQL text. Both build the same tree of TableExportSQLInfo nodes. EAP_Voucher
 * is the root; under it are its tabs, header and footer controls, static controls and detail
 * tables, and under each detail table are its columns and column groups. Each child node carries a
 * Where template with a {0} placeholder and names ID in RelatedParentFields, and the whole tree
 * goes to ExportTableDataSQL in a single call. The two methods differ only in the root filter and
 * in whether the child placeholders are quoted.
 */
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Interface;

namespace Ufida.T.EAP.UIP.Tools
{
    /// <summary>
    /// 导出系统级数据到SQL
    /// </summary>
    [AjaxPro.AjaxNamespace("ExportTableDataToSQL")]
    public class ExportTableDataToSQL
    {
        /// <summary>
        /// 导出单据
        /// </summary>
        /// <param name="voucherName"></param>
        /// <returns></returns>
        [AjaxPro.AjaxMethod]
        public string ExportVoucherSQL(string voucherName)
        {
            // Child filters in this tree leave {0} unquoted and padded with spaces, as in "
            // VoucherID = {0} ", while Memo gives each node a dashed label naming the kind of rows
            // it holds.
            TableExportSQLInfo tableExport = new TableExportSQLInfo()
            {
                TableName = "EAP_Voucher",
                Memo = "-------单据--------",                
                SubTabls = new System.Collections.Generic.List<TableExportSQLInfo>()
                {   new TableExportSQLInfo(){  TableName = "EAP_VoucherTab",
                                                    Memo = "-------页签--------",
                                                    Where = " VoucherID = {0} ",
                                                    RelatedParentFields="ID"
                    },
                    new TableExportSQLInfo(){  TableName = "EAP_VoucherControls",
                                                    Memo = "-------表头表尾数据控件--------",
                                                    Where = " VoucherID = {0} ",
                                                    RelatedParentFields="ID"
                    },
                    new TableExportSQLInfo(){  TableName = "EAP_VoucherWebControls",
                                                    Memo = "-------静态控件--------",
                                                    Where = " VoucherID = {0} ",
                                                    RelatedParentFields="ID"
                    },
                    new TableExportSQLInfo(){  TableName = "EAP_VoucherTable",
                                                    Memo = "-------明细--------",
                                                    Where = " VoucherID = {0} ",
                                                    RelatedParentFields="ID" ,
                                                    SubTabls = new System.Collections.Generic.List<TableExportSQLInfo>()
                                                    {
                                                        new TableExportSQLInfo(){  TableName = "EAP_VoucherTableColumn",
                                                                                        Memo = "-------列--------",
                                                                                        Where = " TableID = {0} ",
                                                                                        RelatedParentFields="ID"
                                                        },
                                                        new TableExportSQLInfo(){  TableName = "EAP_VoucherTableColumnGroup",
                                                                                        Memo = "-------列分组--------",
                                                                                        Where = " TableID = {0} ",
                                                                                        RelatedParentFields="ID"
                                                        }
                                                    }
                    }
                }
            };
            // The root filter selects the voucher by Name. Single quotes are doubled so the value
            // stays one SQL literal: O'Neil becomes " Name='O''Neil' ", and a null argument
            // becomes an empty name.
            tableExport.Where = " Name='" + (voucherName ?? string.Empty).Replace("'", "''") + "' ";
            // The service is resolved from ServiceFactory on every call, and the SQL string it
            // builds from the tree is returned unchanged to the Ajax caller.
            IDTODictService s = ServiceFactory.getService<IDTODictService>();
            return s.ExportTableDataSQL(tableExport);
        }


        /// <summary>
        /// 导出报表
        /// </summary>
        /// <param name="searchPlanID"></param>
        /// <returns></returns>
        [AjaxPro.AjaxMethod]
        public string ExportReportSQL(string searchPlanID)
        {
            // Same table tree as ExportVoucherSQL, except that every child filter wraps the
            // placeholder in quotes without padding, as in "VoucherID='{0}'".
            TableExportSQLInfo tableExport = new TableExportSQLInfo()
            {
                TableName = "EAP_Voucher",
                Memo = "-------单据--------",                
                SubTabls = new System.Collections.Generic.List<TableExportSQLInfo>()
                {   new TableExportSQLInfo(){  TableName = "EAP_VoucherTab",
                                                    Memo = "-------页签--------",
                                                    Where = "VoucherID='{0}'",
                                                    RelatedParentFields="ID"
                    },
                    new TableExportSQLInfo(){  TableName = "EAP_VoucherControls",
                                                    Memo = "-------表头表尾数据控件--------",
                                                    Where = "VoucherID='{0}'",
                                                    RelatedParentFields="ID"
                    },
                    new TableExportSQLInfo(){  TableName = "EAP_VoucherWebControls",
                                                    Memo = "-------静态控件--------",
                                                    Where = "VoucherID='{0}'",
                                                    RelatedParentFields="ID"
                    },
                    new TableExportSQLInfo(){  TableName = "EAP_VoucherTable",
                                                    Memo = "-------明细--------",
                                                    Where = "VoucherID='{0}'",
                                                    RelatedParentFields="ID" ,
                                                    SubTabls = new System.Collections.Generic.List<TableExportSQLInfo>()
                                                    {
                                                        new TableExportSQLInfo(){  TableName = "EAP_VoucherTableColumn",
                                                                                        Memo = "-------列--------",
                                                                                        Where = "TableID='{0}'",
                                                                                        RelatedParentFields="ID"
                                                        },
                                                        new TableExportSQLInfo(){  TableName = "EAP_VoucherTableColumnGroup",
                                                                                        Memo = "-------列分组--------",
                                                                                        Where = "TableID='{0}'",
                                                                                        RelatedParentFields="ID"
                                                        }
                                                    }
                    }
                }
            };
            // The root is matched on the VoucherName column rather than Name, using the
            // searchPlanID argument with the same quote doubling; for "Plan1" the filter is "
            // VoucherName='Plan1' ".
            tableExport.Where = " VoucherName='" + (searchPlanID ?? string.Empty).Replace("'", "''") + "' ";
            IDTODictService s = ServiceFactory.getService<IDTODictService>();
            // Nothing here catches exceptions, so any failure in the service call reaches the
            // AjaxPro caller.
            return s.ExportTableDataSQL(tableExport);
        }


    }
}
