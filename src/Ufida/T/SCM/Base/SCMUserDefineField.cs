using System.Collections.Generic;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.VoucherDesign.Interface;

namespace Ufida.T.SCM.Base
{
    /// <summary>
    /// 供应链单据在用的自定义项字段
    /// </summary>
    public static class SCMUserDefineField
    {
        /// <summary>
        /// The user-defined fields in use on the voucher at the position (BHeader: its header),
        /// public ones then private ones, joined by ","; qualified, each is named with its DTO
        /// ("MemberDTO.pubuserdefnvc1"). The detail's names serve positions of the body, which no
        /// caller asks for.
        /// </summary>
        public static string GetUserDefineFields(string voucherName, string dtoName, string detailName, string detailDTOName, UserDefineFieldsEnum position, bool qualified, bool detailQualified)
        {
            IUserDefineService service = ServiceFactory.getService() as IUserDefineService;
            List<string> fields = new List<string>();
            foreach (IList<UserDefineItemInfo> items in new[] { service.GetUsedPubUserDefineItems(voucherName), service.GetUsedPriUserDefineItems(voucherName) })
            {
                if (items == null)
                {
                    continue;
                }
                foreach (UserDefineItemInfo item in items)
                {
                    // 表头=1
                    if (item.Type == 1)
                    {
                        fields.Add(qualified ? dtoName + "." + item.FieldName : item.FieldName);
                    }
                }
            }
            return string.Join(",", fields);
        }
    }
}
