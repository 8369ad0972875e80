/*
 * Imports member times-card openings and exports member lists for the voucher-based import
 * framework. Each imported row is tied to a member by code, given the next four-digit code in that
 * member's sequence, checked for required fields and duplicates, then checked against the project
 * package's limit flag, disabled projects and packages, the member's store and the date range.
 * After the opening is saved, the times card with the same member, project, package and dates
 * either is created with a first detail line or has its amounts and counts raised, with a detail
 * line added. Filter strings are built by hand, and every value is passed through ToSqlLiteral.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;

using Ufida.T.BAP.Web.ImportExport;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.UIP;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Voucher.WebComponent;
using Ufida.T.EAP.Voucher.WebController;
using Ufida.T.EAP.Account.Interface;
using Ufida.T.EAP.Voucher.Interface;
using Ufida.T.SM.Interface;
using Ufida.T.SM.DTO;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.Query.Interface;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.AA.DR.Interface;
using Ufida.T.AA.DR.DTO;
using Ufida.T.EAP.Interface;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.DR.UIP.ImportExport
{
    public class TimesCardOpenImportCustomize : BaseIOData, IAlterTemplateInRunTime
    {
        #region 属性
        private IMember iMemberService = ServiceFactory.getService() as IMember;
        IEnumService enumService = ServiceFactory.getService() as IEnumService;
        #endregion

        #region IAlterTemplateInRunTime 成员

        public VoucherInfo AlterTemplate(string voucherName)
        {
            // Always loads the "TimesCardOpen" voucher, whatever voucherName is passed in.
            VoucherInfo voucherInfo = (ServiceFactory.getService() as IVoucherService).getVoucherInfo("TimesCardOpen");
            (ServiceFactory.getService() as IVoucherService).GetTableInfo("Member", "TimesCardOpen");
            #region 显示系统字段并按控件序号排序
            List<LabelControlInfo> ctls;
            foreach (var item in voucherInfo.LabelControls)
            {
                // System fields flagged ShowSysField are made visible, so they appear in the
                // downloaded template.
                if (item.ShowSysField)
                {
                    item.Visible = true;
                }
            }

            ctls = voucherInfo.LabelControls as List<LabelControlInfo>;
            // Sorts labels by CtlIndex so template columns follow control order, for example
            // indexes 3, 1, 2 become 1, 2, 3.
            ctls.Sort(
                delegate(LabelControlInfo x, LabelControlInfo y)
                { return x.CtlIndex.CompareTo(y.CtlIndex); }
            );
            voucherInfo.LabelControls = ctls;
            #endregion
            return voucherInfo;
        }

        public Ufida.T.EAP.SystemObject.MelverelGrid.TableInfo AlterTemplateMetaData(string name)
        {
            return null;
        }

        /// <summary>
        /// Order matters: the member id must be known before the code is generated and before
        /// CheckImport, because both query by IdMember.
        /// </summary>
        public override void ConcreteImportData(string voucherName, Ufida.T.EAP.Domains.DTO dto)
        {
            TimesCardOpenDTO timesCardOpenDTO = dto as TimesCardOpenDTO;
            object memberCode = dto.GetDynamicFieldValue("MemberCode");
            // A missing MemberCode becomes an empty string, which is then looked up as the member
            // code ''.
            string memberCodeString = memberCode == null ? string.Empty : memberCode.ToString();
            if (timesCardOpenDTO.IdMember == null)
                timesCardOpenDTO.IdMember = FindIdMemberByCode(memberCodeString);
            #region 规则1:生成会员计次开卡的code，第一笔code为0000，后续不断加1，并保留4位数，不足位补0
            object idMember = timesCardOpenDTO.IdMember;
            // The code is assigned before CheckImport, so a row rejected as a duplicate still has
            // a code on its DTO but nothing is saved.
            dto.Code = GenerateTimesCardOpenCode(idMember);
            #endregion
            CheckImport(timesCardOpenDTO);
            UserInfo userInfo = TPContext.Current.User as UserInfo;
            ITimesCardOpen iTimesCardOpen = ServiceFactory.getService() as ITimesCardOpen;
            object idServiceProject = timesCardOpenDTO.IdServiceProject;
            object idServiceProjectPackage = timesCardOpenDTO.IdServiceProjectPackage;
            DateTime effectDate = timesCardOpenDTO.EffectDate;
            DateTime expirationDate = timesCardOpenDTO.ExpirationDate;
            bool isLimit = true;
            // Builds SQL comparison pieces shared by the times-card lookup below:
            // DateTime.MinValue or a null id means the field was not entered and becomes "is
            // null", otherwise "= 'value'". For example, no package gives "IdServiceProjectPackage
            // is null".
            string strEffectDateCompare = (effectDate == DateTime.MinValue ? "is null" : "= '" + effectDate.ToString() + "'");
            string strExpirationDateCompare = (expirationDate == DateTime.MinValue ? "is null" : "= '" + expirationDate.ToString() + "'");
            string strPackageCompare = (idServiceProjectPackage == null ? "is null" : "= " + ToSqlLiteral(idServiceProjectPackage));
            string strprojectCompare = (idServiceProject == null ? "is null" : "= " + ToSqlLiteral(idServiceProject));

            #region 未添加导入的项目客户是否为本门店控制
            // isLimit is true unless a package is given whose IsLimit column is 1; a missing
            // package row also leaves isLimit true. The code below treats isLimit false as time
            // control.
            if (idServiceProjectPackage != null)
            {
                int memberPPIsLimit = 0;
                bool isdisablePackage = false;
                UFTable ufTablePackage = (ServiceFactory.getService() as IServiceProjectPackage).FindTable("IsLimit,Disabled", "id = " + ToSqlLiteral(idServiceProjectPackage));
                if (ufTablePackage.DataTable != null && ufTablePackage.DataTable.Rows != null && ufTablePackage.DataTable.Rows.Count > 0)
                {
                    memberPPIsLimit = int.Parse(ufTablePackage.DataTable.Rows[0]["IsLimit"].ToString());
                    isdisablePackage = "1".Equals(ufTablePackage.DataTable.Rows[0]["Disabled"].ToString()) ? true : false;
                }
                // A package whose Disabled column is "1" stops the import before anything is
                // written.
                if (isdisablePackage)
                    throw new BusinessException("AADR_Member_Error_00098"/*数据错误，该项目/项目套餐已经被禁用。*/);
                isLimit = memberPPIsLimit == 1 ? false : true;
            }

            #endregion

            #region 导入的项目是否是禁用的
            bool isdisable = false;
            // IdServiceProject is never null here, because CheckImport throws without it.
            UFTable ufTableProject = (ServiceFactory.getService() as IServiceProject).FindTable("Disabled", "id = " + ToSqlLiteral(idServiceProject));
            if (ufTableProject.DataTable != null && ufTableProject.DataTable.Rows != null && ufTableProject.DataTable.Rows.Count > 0)
            {
                isdisable = "1".Equals(ufTableProject.DataTable.Rows[0]["Disabled"].ToString()) ? true : false;
            }
            if (isdisable)
                throw new BusinessException("AADR_Member_Error_00099"/*数据错误，该项目/项目套餐已经被禁用。*/);
            #endregion

            // Under time control, the member's store must be set and must exist, and a store whose
            // StoreType id is "1613" is refused. If the member query returns no rows, this check
            // is skipped.
            if (!isLimit)
            {//有时间控制
                #region 导入的项目，是否属于客户所属门店，是否客户的项目门店控制为是
                IMember memberService = ServiceFactory.getService() as IMember;
                string memberfield = "idstore";
                string memberwhere = " id = " + ToSqlLiteral(idMember);
                IList memberList = memberService.FindList(memberfield, memberwhere);
                if (memberList != null && memberList.Count > 0)
                {
                    object idstore = (memberList[0] as MemberDTO).Idstore;
                    if (idstore == null)
                        throw new BusinessException("AADR_Member_Error_00097"/*数据错误，客户所属门店不存在，请检查！*/);
                    StoreDTO store = (ServiceFactory.getService() as IStore).FindById(idstore);
                    if (store == null || "1613".Equals(store.StoreType.Id.ToString()))
                        throw new BusinessException("AADR_Member_Error_00100"/*数据错误，所属门店对计次消费项目，有时间控制，但该客户的项目门店控制为否。*/);
                }
                #endregion
            }

            #region 是否有时间控制的判断
            if (!isLimit)
            {//有时间控制
                // Under time control both dates are required; without time control either date may
                // be empty.
                if (effectDate == DateTime.MinValue || expirationDate == DateTime.MinValue)//有时间控制，其它字段不为空即可
                    throw new BusinessException("AADR_Member_Error_00093"/*数据错误，对项目/项目套餐有时间控制，年限项目/项目套餐的开始时间和到期时间不能为空。*/);
            }
            #endregion
            #region 开始时间到期是否大于新增时间
            // The order check runs only when both dates are present; equal dates pass.
            if (effectDate != DateTime.MinValue && expirationDate != DateTime.MinValue)
            {
                if (effectDate > expirationDate)
                    throw new BusinessException("AADR_Member_Error_00096"/*数据错误，时间控制导致客户购买项目开始时间大于项目到期时间。*/);
            }
            #endregion

            #region 规则二:项目消费是否是有时间控制
            if (!isLimit)//有时间控制、不判断
            {
                // Under time control the open count is cleared, so the opening and the times card
                // carry amounts only.
                timesCardOpenDTO.OpenTimes = null;
            }
            #endregion
            // The opening record is saved first; the times card changes below are separate service
            // calls.
            iTimesCardOpen.Create(timesCardOpenDTO);

            #region 规则2:会员计次开卡导入的时候，对相应的会员时卡有变化
            ITimesCard iTimesCard = ServiceFactory.getService() as ITimesCard;
            ITimesCardDetail iTimesCardDetail = ServiceFactory.getService() as ITimesCardDetail;
            const string FIELDS = " id,ProjectAmount,BalanceAmount,BuyTimes,BalanceTimes";
            // Uses the same member, package, project and date pieces as CheckImport, so a times
            // card matches only when all five agree, with empty values matched by "is null".
            string where = " IdMember = " + ToSqlLiteral(idMember) + " and IdServiceProjectPackage  " + strPackageCompare + "  and IdServiceProject   " + strprojectCompare +
                           " and EffectDate " + strEffectDateCompare + " and ExpirationDate  " + strExpirationDateCompare;
            UFTable ftTimesCard = iTimesCard.FindTable(FIELDS, where);
            // No matching card: a new one starts with used amount and times at zero and its
            // balances equal to the opened amount and times.
            if (ftTimesCard.DataTable.Rows.Count == 0)
            {//没找到相应的记录，重新创建时卡
                TimesCardDTO timesCardAdd = new TimesCardDTO();
                timesCardAdd.CreatedTime = DateTime.Now;
                timesCardAdd.IdMember = timesCardOpenDTO.IdMember;
                timesCardAdd.IdServiceProject = timesCardOpenDTO.IdServiceProject;
                timesCardAdd.IdServiceProjectPackage = timesCardOpenDTO.IdServiceProjectPackage;
                timesCardAdd.EffectDate = timesCardOpenDTO.EffectDate;
                timesCardAdd.ExpirationDate = timesCardOpenDTO.ExpirationDate;
                timesCardAdd.BuyTimes = timesCardOpenDTO.OpenTimes;
                timesCardAdd.ProjectAmount = timesCardOpenDTO.OpenAmount;
                timesCardAdd.Code = timesCardOpenDTO.Code;
                timesCardAdd.UsedAmount = 0;
                timesCardAdd.UsedTimes = 0;
                timesCardAdd.BalanceAmount = timesCardOpenDTO.OpenAmount;
                timesCardAdd.BalanceTimes = timesCardOpenDTO.OpenTimes;
                timesCardAdd.Status = DTOStatus.AddNew;
                iTimesCard.Create(timesCardAdd);

                #region 规则3 计次开卡时添加一笔明细
                TimesCardDetailDTO timesCardDetailAdd = new TimesCardDetailDTO();
                timesCardDetailAdd.IdMember = timesCardOpenDTO.IdMember;
                timesCardDetailAdd.IdMaker = userInfo.UserID;
                // The detail points at the new card through timesCardAdd.ID, read after Create.
                timesCardDetailAdd.IdTimesCard = timesCardAdd.ID;
                timesCardDetailAdd.IdProjectPackage = timesCardOpenDTO.IdServiceProjectPackage;
                timesCardDetailAdd.IdServiceProject = timesCardOpenDTO.IdServiceProject;

                EnumItem voucherType;
                // Both branches record the detail with enum value "01" of
                // TimesCardDetailVoucherType, which marks a times-card opening.
                voucherType = enumService.getEnumValue("TimesCardDetailVoucherType", "01"); //会员计次开卡
                timesCardDetailAdd.VoucherType = voucherType;
                timesCardDetailAdd.Times = timesCardOpenDTO.OpenTimes;
                timesCardDetailAdd.BalancedTimes = timesCardOpenDTO.OpenTimes;
                timesCardDetailAdd.Amount = timesCardOpenDTO.OpenAmount;
                timesCardDetailAdd.BalancedAmount = timesCardOpenDTO.OpenAmount;

                iTimesCardDetail.Create(timesCardDetailAdd);
                #endregion
            }
            else
            {//找到了相应的记录，需要更新记录
                // The update DTO holds only the ID and the four totals, each the stored value plus
                // this opening. For example, stored ProjectAmount 100 with OpenAmount 50 becomes
                // 150, and BalanceTimes 3 with OpenTimes 5 becomes 8.
                TimesCardDTO timesCardUpdate = new TimesCardDTO();
                timesCardUpdate.ID = ftTimesCard.DataTable.Rows[0]["ID"];
                timesCardUpdate.ProjectAmount = decimal.Parse(ftTimesCard.DataTable.Rows[0]["ProjectAmount"].ToString()) + timesCardOpenDTO.OpenAmount;
                timesCardUpdate.BalanceAmount = decimal.Parse(ftTimesCard.DataTable.Rows[0]["BalanceAmount"].ToString()) + timesCardOpenDTO.OpenAmount;
                timesCardUpdate.BuyTimes = decimal.Parse(ftTimesCard.DataTable.Rows[0]["BuyTimes"].ToString()) + timesCardOpenDTO.OpenTimes;
                timesCardUpdate.BalanceTimes = decimal.Parse(ftTimesCard.DataTable.Rows[0]["BalanceTimes"].ToString()) + timesCardOpenDTO.OpenTimes;

                iTimesCard.Update(timesCardUpdate);

                #region 规则3 计次开卡时添加一笔明细
                TimesCardDetailDTO timesCardDetailAdd = new TimesCardDetailDTO();
                timesCardDetailAdd.IdMember = timesCardOpenDTO.IdMember;
                timesCardDetailAdd.IdMaker = userInfo.ID;
                timesCardDetailAdd.IdTimesCard = timesCardUpdate.ID;
                timesCardDetailAdd.IdProjectPackage = timesCardOpenDTO.IdServiceProjectPackage;
                timesCardDetailAdd.IdServiceProject = timesCardOpenDTO.IdServiceProject;

                EnumItem voucherType;
                voucherType = enumService.getEnumValue("TimesCardDetailVoucherType", "01");
                timesCardDetailAdd.VoucherType = voucherType;
                timesCardDetailAdd.Times = timesCardOpenDTO.OpenTimes;
                timesCardDetailAdd.BalancedTimes = timesCardOpenDTO.OpenTimes;
                timesCardDetailAdd.Amount = timesCardOpenDTO.OpenAmount;
                timesCardDetailAdd.BalancedAmount = timesCardOpenDTO.OpenAmount;
                iTimesCardDetail.Create(timesCardDetailAdd);
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Numbers openings per member: the newest opening by descending id gives the previous
        /// code, which is incremented and left-padded to four digits.
        /// </summary>
        private string GenerateTimesCardOpenCode(object idMember)
        {
            ITimesCardOpen iTimes = ServiceFactory.getService() as ITimesCardOpen;
            string FIELDS = " top 1 code,id ";
            string where = " IdMember =  " + ToSqlLiteral(idMember) + " order by id desc";//按ID降序取第一个
            IList listTimesCardOpen = iTimes.FindList(FIELDS, where);
            if (listTimesCardOpen == null || listTimesCardOpen.Count == 0)
            {
                // The member's first opening is "0000".
                return "0000";
            }
            else
            {
                // Example: "0009" becomes 10 and then "0010". PadLeft never truncates, so "9999"
                // becomes "10000". A code that is not numeric makes int.Parse throw.
                return (int.Parse((listTimesCardOpen[0] as TimesCardOpenDTO).Code) + 1).ToString().PadLeft(4, '0');
            }
        }
        private void CheckImport(TimesCardOpenDTO dto)
        {
            // Member, project, open count and open amount are all required; package and dates may
            // be empty.
            if (dto.IdMember == null || dto.IdServiceProject == null || dto.OpenTimes == null || dto.OpenAmount == null)
            {
                throw new BusinessException("AADR_Member_Error_00095"/*会员计次的客户姓名、项目、次数、余额为必输项*/);
            }
            ITimesCardOpen iTimesCardOpen = ServiceFactory.getService() as ITimesCardOpen;
            object idMember = dto.IdMember;
            string strEffectDateCompare = (dto.EffectDate == DateTime.MinValue ? "is null" : "= '" + dto.EffectDate.ToString() + "'");
            string strExpirationDateCompare = (dto.ExpirationDate == DateTime.MinValue ? "is null" : "= '" + dto.ExpirationDate.ToString() + "'");
            string strPackageCompare = (dto.IdServiceProjectPackage == null ? "is null" : "= " + ToSqlLiteral(dto.IdServiceProjectPackage));
            string strprojectCompare = (dto.IdServiceProject == null ? "is null" : "= " + ToSqlLiteral(dto.IdServiceProject));
            string filterString = "IdMember = " + ToSqlLiteral(idMember) + " and IdServiceProjectPackage  " + strPackageCompare + " and IdServiceProject " + strprojectCompare + " and EffectDate " + strEffectDateCompare + " and ExpirationDate " + strExpirationDateCompare;
            // A count above zero means an opening already exists with the same member, package,
            // project and dates, so the row is refused.
            int count = iTimesCardOpen.FindTotalCount(new TimesCardOpenDTO(), filterString);
            if (count > 0)
            {
                //表格中存在数据：本次消费客户+项目+项目套餐+开始时间+结束时间，系统中已存在，无法添加
                throw new BusinessException("AADR_Member_Error_00090");
            }
        }

        private static string ToSqlLiteral(object value)
        {
            // Quotes a value and doubles embedded single quotes, so O'Neil becomes 'O''Neil'.
            // Convert.ToString turns null into an empty string, which gives ''.
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }

        //根据客户编码找客户ID
        private string FindIdMemberByCode(object memberCode)
        {
            // Looks the member up by exact code and reads the id and member type from the first
            // row by column position.
            string condition = " code = '" + memberCode.ToString().Replace("'", "''") + "'";
            string FIELDS = " id,idmembertype";
            UFTable table = (ServiceFactory.getService() as IMember).FindTable(FIELDS, condition);
            if (table == null || table.DataTable == null || table.DataTable.Rows.Count == 0)
            {
                throw new BusinessException("AADR_Member_Error_00094"/*根据客户编码,没有找到对应的客户*/);
            }
            string id = Convert.ToString(table.DataTable.Rows[0][0]);
            string idmembertype = Convert.ToString(table.DataTable.Rows[0][1]);
            // The member's type must have IsStorage set; otherwise the row is refused even though
            // the member exists.
            if (!((ServiceFactory.getService() as IMemberType).FindById(idmembertype).IsStorage))
                throw new BusinessException("AADR_Member_Error_00081"/*会员类型没有启用会员管理*/);
            return id;
        }

        /// <summary>
        /// Imports that overwrite existing records do nothing for times-card openings.
        /// </summary>
        public override void ConcreteImportDataWithOverRecords(string voucherName, Ufida.T.EAP.Domains.DTO dto)
        {

        }

        public override IList ConcreteExportData(string voucherName, string condition)
        {
            // Export lists members, not openings, and decrypts each non-empty BalanceStorage
            // before returning, the same way the member export does.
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
        #endregion
    }
}
