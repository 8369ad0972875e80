/*
 * Adds workflow approval output to a voucher's print: WFPrintInfoManage adds layout items to a
 * VoucherInfo, and WFPrintDataManage fills a DTO with the matching values. The layout side adds an
 * approver text-box control and a five-column approval-progress table. Each is added only when the
 * voucher has a non-empty ID, workflow is enabled for its name, and an item of that name is not
 * already present. The data side writes the approver names from IWFAuditService and the DataTable
 * from WFProgressListController.GetDataSource under the same two names, "headrootnode_wfauditor"
 * and "WFAuditProgress". The table's column FieldNames match columns of that DataTable.
 */
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Domains;
using System;
using Ufida.T.EAP.Aop;
using System.Data;
using Ufida.T.EAP.WebControls.Grid;
using Ufida.T.EAP.WF.Interface;
using Ufida.T.EAP.WF.UIP;

namespace Ufida.T.EAP.WF.Print
{
    /// <summary>
    /// Edits the print layout of the voucher passed to the constructor, changing its LabelControls
    /// and Tables collections in place.
    /// </summary>
    public class WFPrintInfoManage
    {
        private VoucherInfo _vouInfo;

        public WFPrintInfoManage(VoucherInfo vouInfo)
        {
            this._vouInfo = vouInfo;
        }

        public void AddWFAuditorPrintItem()
        {
            // Guard: a null voucher, a null ID, or an ID whose text is empty leaves the layout
            // unchanged.
            if (null == this._vouInfo || (null == this._vouInfo.ID) || (string.IsNullOrEmpty(this._vouInfo.ID.ToString())))
            {
                return;
            }

            // When workflow is not enabled for this voucher name, no print item is added.
            if (!WFPrintUtility.IsEnableWFByVoucherName(_vouInfo.Name))
            {
                return;
            }
            bool hasProcessCtl = false;

            // Matching by name makes repeated calls idempotent, so only one approver control is
            // ever added.
            foreach (var field in this._vouInfo.LabelControls)
            {
                if (field.Name == "headrootnode_wfauditor")
                {
                    hasProcessCtl = true;
                    break;
                }
            }

            if (!hasProcessCtl)
            {
                this._vouInfo.LabelControls.Add(this.CreateCtl());
            }

        }
        /// <summary>
        /// 添加审批情况打印内容
        /// </summary>
        public void AddWFAuditProgressPrintItem()
        {
            if (null == this._vouInfo || (null == this._vouInfo.ID) || (string.IsNullOrEmpty(this._vouInfo.ID.ToString())))
            {
                return;
            }

            if (!WFPrintUtility.IsEnableWFByVoucherName(_vouInfo.Name))
            {
                return;
            }
            bool hasProcessCtl = false;

            // Same duplicate check as the approver control, this time against the voucher's
            // tables.
            foreach (var field in this._vouInfo.Tables)
            {
                if (field.Name == "WFAuditProgress")
                {
                    hasProcessCtl = true;
                    break;
                }
            }

            if (!hasProcessCtl)
            {
                // ParentFieldName equals the DTO field set by
                // WFPrintDataManage.AddWFAuditProgressPrintData, whose value is the progress
                // DataTable.
                TableInfo wfAuditProgressTable = new TableInfo()
                {
                    TableType = "Table",
                    Title = "审批情况",
                    Name = "WFAuditProgress",
                    ParentFieldName = "WFAuditProgress",
                    Visible = true,
                };
                // The column FieldNames Time, User, Status, Action and Opinion match the DataTable
                // built by WFProgressListController. Its helper columns AuditAction, AuditorID,
                // AuditorType and DepartmentId are not mapped.
                TableColumnInfo tableColumnInfoTime = new TableColumnInfo()
                {
                    Title = "审批日期",
                    ColumnType = "string",
                    Name = "Time",
                    FieldName = "Time",
                    Visible = true,
                };
                wfAuditProgressTable.Columns.Add(tableColumnInfoTime);
                TableColumnInfo tableColumnInfoUser = new TableColumnInfo()
                {
                    Title = "审批人",
                    ColumnType = "string",
                    Name = "User",
                    FieldName = "User",
                    Visible = true,
                };
                wfAuditProgressTable.Columns.Add(tableColumnInfoUser);
                TableColumnInfo tableColumnInfoStatus = new TableColumnInfo()
                {
                    Title = "审批情况",
                    ColumnType = "string",
                    Name = "Status",
                    FieldName = "Status",
                    Visible = true,
                };
                wfAuditProgressTable.Columns.Add(tableColumnInfoStatus);
                TableColumnInfo tableColumnInfoAction = new TableColumnInfo()
                {
                    Title = "审批意见",
                    ColumnType = "string",
                    Name = "Action",
                    FieldName = "Action",
                    Visible = true,
                };
                wfAuditProgressTable.Columns.Add(tableColumnInfoAction);
                TableColumnInfo tableColumnInfoOpinion = new TableColumnInfo()
                {
                    Title = "批语",
                    ColumnType = "string",
                    Name = "Opinion",
                    FieldName = "Opinion",
                    Visible = true,
                };
                wfAuditProgressTable.Columns.Add(tableColumnInfoOpinion);

                this._vouInfo.Tables.Add(wfAuditProgressTable);
            }
        }


        /// <summary>
        /// 创建控件
        /// </summary>
        private LabelControlInfo CreateCtl()
        {
            // Name, ControlID and FieldName all use the field name written by
            // AddWFAuditorPrintData. LabelID adds an "lbl_" prefix, and TabPageName places the
            // control on the head tab.
            LabelControlInfo labelCtl = new LabelControlInfo()
            {
                Title = "审批人",
                RefLinkField = string.Empty,
                FieldName = "headrootnode_wfauditor",
                FieldType = "string",
                EnumName = string.Empty,
                RefDTOName = string.Empty,
                ControlID = "headrootnode_wfauditor",
                ShowSysField = true,
                ControlType = "TextBox",
                Name = "headrootnode_wfauditor",
                LabelID = "lbl_headrootnode_wfauditor",
                TabPageName = "TabHead1",
            };
            return labelCtl;
        }

    }


    /// <summary>
    /// Fills print values into the DTO for the given voucher type. The field names match the layout
    /// items added by WFPrintInfoManage.
    /// </summary>
    public class WFPrintDataManage
    {
        private Domains.DTO _dto;
        private string _voucherType = string.Empty;

        public WFPrintDataManage(Domains.DTO dto, string voucherType)
        {
            this._dto = dto;
            this._voucherType = voucherType;
        }

        /// <summary>
        /// 添加审批人打印内容
        /// </summary>
        public void AddWFAuditorPrintData()
        {
            // Same guard as the layout methods: without a usable ID nothing is looked up or
            // written.
            if (null == this._dto || (null == this._dto.ID) || (string.IsNullOrEmpty(this._dto.ID.ToString())))
            {
                return;
            }
            // The approver names come back as one string for this voucher type and ID and go into
            // the approver control's field.
            string auditors = ServiceFactory.getService<IWFAuditService>().GetAuditerNames(_voucherType, this._dto.ID.ToString());
            this._dto.SetFieldValue("headrootnode_wfauditor", auditors);
        }
        /// <summary>
        /// 添加审批情况打印内容
        /// </summary>
        public void AddWFAuditProgressPrintData()
        {
            if (null == this._dto || (null == this._dto.ID) || (string.IsNullOrEmpty(this._dto.ID.ToString())))
            {
                return;
            }
            // The controller is created only to call GetDataSource, which works from its arguments
            // rather than the controller's Ajax fields.
            WFProgressListController wfProgress = new WFProgressListController();
            DataTable dt = wfProgress.GetDataSource(_voucherType, this._dto.ID.ToString());
            this._dto.SetFieldValue("WFAuditProgress", dt);
        }

    }
}
