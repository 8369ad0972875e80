/*
 * Customizes member import and export for the voucher-based import framework. AlterTemplate builds
 * the download template from the member voucher and uses a per-user session entry to choose
 * between a full template and one that shows only the member code plus one chosen column. On
 * import, a second per-user session flag sends each row either to a single-column update through
 * the member service or to a checked create of a new member. Export lists members by a condition
 * and decrypts each non-empty stored balance before returning the list.
 */
using System;
using System.Data;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.SystemObject;
using Ufida.T.BAP.Web.ImportExport;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.UIP;
using System.Text;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.Query.Interface;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.SM.Interface;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.ErrorInfo;
// using Ufida.T.EAP.DTO.Interface; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.AA.DR.DTO;
using System.Collections;
using Ufida.T.SM.PeriodSetting.Interface;
using Ufida.T.EAP.Voucher.Interface;
using Ufida.T.AA.DR.Interface;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.QueryExt;
using System.Linq;
using System.Collections.Generic;
using System.Web;

namespace Ufida.T.AA.DR.UIP.ImportExport
{
    public class MemberImportCustomize : Ufida.T.BAP.Web.ImportExport.BaseIOData, Ufida.T.BAP.Web.ImportExport.IAlterTemplateInRunTime
    {
        #region 属性
        /// <summary>
        /// Services are resolved once per instance through ServiceFactory and cast with "as", so a
        /// service that does not implement the interface leaves the field null.
        /// </summary>
        private IMember iMemberService = ServiceFactory.getService() as IMember; //会员
        private IMemberType iMemberTypeService = ServiceFactory.getService() as IMemberType; //会员类型
        IEnumService enumService = ServiceFactory.getService() as IEnumService;


        #endregion

        #region IAlterTemplateInRunTime 成员

        public VoucherInfo AlterTemplate(string voucherName)
        {
            // The template is loaded for the voucher name the framework passes in, then changed in
            // place and returned.
            VoucherInfo voucherinfo = (ServiceFactory.getService() as IVoucherService).getVoucherInfo(voucherName);
            string LoginUserID = TPContext.Current.User.UserID;

            #region 属性列模板生成

            //处理客户自定义模板生成
            string sessionDownloadColumn = "downloadMemberselectedColumn" + LoginUserID;
            // The chosen column is keyed per user, read once and then cleared, so a column choice
            // shapes only the next template that user downloads.
            string custImportRaw = Convert.ToString(TPContext.Current.Session[sessionDownloadColumn]);
            TPContext.Current.Session[sessionDownloadColumn] = null; //清除网页缓存

            //客户自定义导入标识
            string sessionmemberColumn = "uploadMemberselectedColumn" + LoginUserID;
            object custImport = TPContext.Current.Session[sessionmemberColumn];
            if (custImportRaw != null || custImport != null)
            {
                // The tip text comes from the AADR global resource file; if the key is absent, the
                // template keeps its default first row.
                object resourceObj = HttpContext.GetGlobalResourceObject("AADR", "AADR_MemberColumnImportTip");
                if (resourceObj != null)
                {
                    voucherinfo.SetFieldValue("FirstRowTip", resourceObj.ToString());
                    // Makes the first row seven times the normal height so the multi-line tip
                    // fits.
                    voucherinfo.SetFieldValue("FirstRowHeightMultiples", 7);
                }
            }

            // Label visibility must be settled before the template is returned, because the
            // framework builds the template's columns from these labels.
            SetVoucherInfo(voucherinfo, custImportRaw);
            // Hides and disables every table, so the template carries only header-level fields and
            // no detail grid.
            foreach (TableInfo item in voucherinfo.Tables)
            {
                item.Visible = false;
                item.Enable = false;
            }

            #endregion
            return voucherinfo;
        }

        public Ufida.T.EAP.SystemObject.MelverelGrid.TableInfo AlterTemplateMetaData(string name)
        {
            // Returning null leaves the grid metadata unchanged.
            return null;
        }

        public override void ConcreteImportData(string voucherName, Ufida.T.EAP.Domains.DTO dto)
        {
            MemberDTO memberDTO = dto as MemberDTO;
            string LoginUserID = TPContext.Current.User.UserID;

            // Convert.ToBoolean turns a missing session value into false, so a user with no
            // column-import flag always gets the full create path.
            if (Convert.ToBoolean(TPContext.Current.Session["uploadMemberselectedColumn" + LoginUserID]))
            {
                // Takes the third entry of the changed-property list as the column being imported
                // and hands it to the member service with the DTO.
                var importColumnField = dto.ChangedProperty[2].ToString(); //取出变更的属性列
                MemberColumnDataImport(memberDTO, importColumnField); //客户自定义导入
            }
            else
            {
                MemberNewAddImport(memberDTO); //客户全列导入
            }
        }


        private void MemberNewAddImport(MemberDTO memberDTO)
        {
            // Marks the DTO so later member-service logic can tell that this create comes from an
            // import.
            memberDTO.SetDynamicFieldValue("_isImportMember_", true);
            #region  导入检查

            if (string.IsNullOrEmpty(memberDTO.Code))
            {
                throw new BusinessException("AADR_Member_Error_00049"/*单据缺少客户编码*/);
            }
            if (string.IsNullOrEmpty(memberDTO.CardCode))
            {
                throw new BusinessException("AADR_Member_Error_00049"/*单据缺少客户编码*/);
            }
            if (null == memberDTO.MemberType)
            {
                throw new BusinessException("AADR_Member_Error_00049"/*单据缺少客户编码*/);
            }
            // An opening stored balance above zero is refused once the member function's opening
            // period has passed.
            if (memberDTO.OpenStorage != null && memberDTO.OpenStorage > 0)
            {
                if ((ServiceFactory.getService() as IPeriodService).WhetherBizTerminalAfterFunctionEnablePeriod("Member"))
                {
                    throw new BusinessException("AADR_Member_Error_00054"/*启用了期初，无法录入期初储值。*/);
                }
            }
            // The member type is read without an authority check, so the integral and storage
            // switches come from the type itself and not from the importing user's rights.
            MemberTypeDTO memberType = iMemberTypeService.FindByIdNoAuth(memberDTO.MemberType.ID);
            // Any opening integral or opening storage value, including zero, is refused when the
            // member type has that feature switched off.
            if (memberType.IsIntegral == false && memberDTO.OpenIntegral != null)
            {
                throw new BusinessException("AADR_Member_Error_00048"/*客户类型没有开启，卡充值不能保存*/);
            }
            if (memberType.IsStorage == false && memberDTO.OpenStorage != null)
            {
                throw new BusinessException("AADR_Member_Error_00048"/*客户类型没有开启，卡充值不能保存*/);
            }

            if (memberDTO.MemberState != null)
            {
                // Compares the imported state's enum id with fixed ids, ignoring case: one id sets
                // the isEnabled dynamic field and two others set isImport.
                if (memberDTO.MemberState.Id.Equals("1636", StringComparison.CurrentCultureIgnoreCase))
                    memberDTO.SetDynamicFieldValue("isEnabled", true);
                if (memberDTO.MemberState.Id.Equals("1635", StringComparison.CurrentCultureIgnoreCase) || memberDTO.MemberState.Id.Equals("1637", StringComparison.CurrentCultureIgnoreCase))
                    memberDTO.SetDynamicFieldValue("isImport", true);

            }

            if (memberDTO.Name == null)
                memberDTO.Name = string.Empty;//处理为空字符串
            else
            {
                // Encoding.ASCII turns any non-ASCII character into '?' (63), so only control
                // characters below 32, such as a tab or line break, make the name fail here.
                byte[] temp = Encoding.ASCII.GetBytes(memberDTO.Name);
                //判断字符串中是否含有特殊字符
                foreach (byte item in temp)
                {
                    if (item < 32)
                        throw new BusinessException("AADR_Member_Error_00028","包含特殊字符，导入失败");
                }

            }
            memberDTO.IsWritedCard = true;
            UserDTO user = (UserDTO)((IUserService)ServiceFactory.getService()).GetCurrentUser();
            // A row with no marketing organ takes the current user's organ and its id.
            if (memberDTO.MarketingOrgan == null)
            {
                memberDTO.MarketingOrgan = user.MarketingOrganDTO;
                memberDTO.IdmarketingOrgan = user.IdMarketingOrgan;
            }
            //处理客户导入时的编码变更
            memberDTO.IsModifiedCode = true;

            #endregion

            // Create runs only after every check above has passed; a BusinessException from any
            // check stops the row before anything is saved.
            iMemberService.Create(memberDTO);
        }

        private void MemberColumnDataImport(MemberDTO memberDTO, string importColumnField)
        {
            iMemberService.MemberColumnDataImport(memberDTO, importColumnField);
        }

        public override IList ConcreteExportData(string voucherName, string condition)
        {
            // An empty field list is passed with the caller's condition; BalanceStorage is stored
            // encrypted and is decrypted per row so the export file shows readable values.
            IList result = iMemberService.FindList(string.Empty, condition);
            foreach (MemberDTO item in result)
            {
                if ((item.BalanceStorage != null) && (item.BalanceStorage != string.Empty))
                {
                    item.BalanceStorage = iMemberService.DecryptString(item.BalanceStorage);
                }
            }
            return result;
        }

        private void SetVoucherInfo(VoucherInfo voucherinfo, string memberImportColumn)
        {
            // An empty or null column name means a full-column template: every label stays as
            // configured except the listed balance, password, date and mobile fields, which are
            // hidden.
            if (string.IsNullOrEmpty(memberImportColumn))
            {
                //客户全列展示
                var noCheckField = new string[] { "password", "repassword", "cardprintdate", "effectivedate", "totalintegral", "balanceintegral", "totalamount", "totalconsumtimes"
                   ,"balanceinteforstorage","totalstorage","balancetotalstorage","storagetimes","balancestorage","umember_mobilephone"};
                foreach (LabelControlInfo labelControl in voucherinfo.LabelControls)
                {
                    if (noCheckField.Contains(labelControl.ControlID.ToLower()))
                    {
                        labelControl.Visible = false;
                    }


                    // partnerclass is forced visible but optional, whatever its configured state.
                    if (labelControl.ControlID.ToLower() == "partnerclass")
                    {
                        labelControl.Visible = true;
                        labelControl.AllowNone = true;
                    }
                }
                return;
            }
            else
            {
                //自定义导入客户
                foreach (LabelControlInfo labelControl in voucherinfo.LabelControls)
                {
                    labelControl.Visible = false;
                    if (labelControl.ControlID.ToLower() == "code")
                    {
                        labelControl.Visible = true;
                        labelControl.AllowNone = false;//设置为必填，让用户知道这个是关键字
                    }
                    if (memberImportColumn.ToLower() == labelControl.ControlID.ToLower())
                    {
                        labelControl.Visible = true;
                        labelControl.AllowNone = true;
                        labelControl.SetDynamicFieldValue("membercolumnname", labelControl.ControlID.ToLower());
                    }
                }
                return;
            }

        }
        #endregion
    }
}
