/*
 * Resolves a requester's phone number to business partner ids for the logistics services. The
 * one-argument GetIdPartners searches the mobile and telephone fields of partner addresses. The
 * two-argument overload first checks, via IsFromInvite, whether the voucher type code is listed in
 * the account option miniFromInvitePartnerVoucherTypeCode; if it is, the overload reads invite
 * rows with status 1 instead. The result is a list, possibly empty.
 */
using Lanmeria.T.MiniProgram.BP;
using Ufida.T.EAP.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Ufida.T.SCM.Base;

namespace Lanmeria.T.MiniProgram.Service
{
    public class ProcessServiceBase
    {
        private ILog logMgr = LogManager.GetLogger("miniProgramForLogistics.log", "ProcessServiceBase");        
        public ProcessServiceBase()
        {
        }


        /// <summary>
        /// 通过手机号码获取企业往来单位id
        /// </summary>
        /// <param name="requestMobile"></param>
        /// <returns></returns>
        public static List<string> GetIdPartners(string requestMobile)
        {
            List<string> rtn = new List<string>();
            // Only an exactly 11-character string of digits is searched; anything else returns an
            // empty list. A null mobile throws here, which is why callers check for empty first.
            if (requestMobile.Length == 11 && System.Text.RegularExpressions.Regex.IsMatch(requestMobile, @"[0-9]{11}"))
            {
                // Matching is by substring on either phone column, so one number can match several
                // addresses, and the same idPartner can appear more than once in the result.
                DataTable dtPhone = Tools.FindDataTable(
                      @" SELECT idPartner FROM [AA_PartnerAddress] [PartnerAddressDTO] WHERE 1 = 1 AND (PartnerAddressDTO.mobilePhone LIKE '%'+@phone +'%' OR PartnerAddressDTO.TelephoneNo LIKE '%'+@phone+'%') "
                    , new SqlParameter("@phone", requestMobile));//根据固话或者手机来查询分配往来单位
                if (Tools.HasDataInDataTable(dtPhone))
                {
                    for (int i = 0; i < dtPhone.Rows.Count; i++)
                    {
                        DataRow row = dtPhone.Rows[i];
                        rtn.Add(BP.Tools.GetDataRowString(row, "idPartner"));
                    }
                }
            }
            return rtn;
        }
        private static List<string> GetIdPartnersFromInvite(string requestMobile)
        {
            List<string> rtn = new List<string>();
            // Unlike the address search, this is an exact phone match with no format check.
            DataTable dt = Tools.FindDataTable(
                  @" select idPartner from scm_MiniProgramInvite where phone = @phone and status = 1 "
                , new SqlParameter("@phone", requestMobile));//小程序邀请供应商表
            if (Tools.HasDataInDataTable(dt))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    rtn.Add(BP.Tools.GetDataRowString(row, "idPartner"));
                }
            }
            return rtn;
        }
        public static List<string> GetIdPartners(string requestMobile,string voucherTypeCode)
        {
            List<string> rtn = new List<string>();
            //是否来自小程序邀请供应商数据单据类型，如果是，则从供应商邀请表查询、如果不是返回地址手机号码的
            if (IsFromInvite(voucherTypeCode))
            {
                rtn = GetIdPartnersFromInvite(requestMobile);
            }
            else
            {
                rtn = GetIdPartners(requestMobile);
            }
            return rtn;
        }
        private static bool IsFromInvite( string voucherTypeCode)
        {
            if (SCMSystem.IsNullOrEmpty(voucherTypeCode))
                return false;

            // The option holds codes separated by semicolons: with a value of X;Y, a code of y
            // matches because the comparison ignores case, while an empty or missing option means
            // no code matches.
            string miniFromInvitePartnerVoucherTypeCode = SCMOption.GetAccValue("SYS", "miniFromInvitePartnerVoucherTypeCode");
            if (!SCMSystem.IsNullOrEmpty(miniFromInvitePartnerVoucherTypeCode))
            {
                foreach (string vCode in miniFromInvitePartnerVoucherTypeCode.Split(';'))
                {
                    if (vCode.Equals(voucherTypeCode, StringComparison.OrdinalIgnoreCase))
                        return true;
                }
            }

            return false;
        }
    }

}
