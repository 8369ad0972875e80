using System;
using System.Web;
using Ufida.T.ME.Interface;
using AjaxPro;

using Ufida.T.DI.Interface;
using Ufida.T.DI.DTO;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.ME.DTO;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Aop;
using Ufida.T.BAP.Web;
namespace Ufida.T.CodeBehind.DR.Member.MemberIntegral
{
    [AjaxNamespace("MemberIntegralClear")]
    public class ME_MemberIntegral_IntegralClear
    {
        #region Ajax取值方法
        [AjaxMethod]
        public object GetDynamicValues()
        {

            var value = BusinessContext.Current.UserInfo.LoginDate.ToString(TPDateTime.ToStringStyle.printDate);
            return new { ClearDate = value };
        }
        #endregion
        [AjaxMethod]
        public bool IntegralClear(string[] ids, IntegralClearDTO dto, bool isClearAll, string searchStyle)
        {
            var idInt = 0;
            foreach (var id in ids)
            {
                if (!int.TryParse(id, out idInt))
                    throw new Exception("id is not int type");
            }

            IIntegralClear service = ServiceFactory.getService() as IIntegralClear;

            var style = SearchStyle.Simple;
            if (searchStyle == "Simple")
                style = SearchStyle.Simple;
            else
                style = SearchStyle.Condition;

            var starttime = dto.OprateDate;
            var endtime = dto.ClearDate;

            dto.OprateDate = starttime.AddDays(0.999988425925926);//加23:59:59
            dto.ClearDate = endtime.AddDays(0.999988425925926);
            if (isClearAll)
            {
                service.IntegralClearAllQuery(dto, style);
                return false;
            }
            else
            {
                try
                {
                    service.IntegralClear(ids, dto);
                }
                catch (Exception)
                {
                    return true;
                }
                return false;
            }



        }






        [AjaxMethod]
        public bool DataCheck(string[] ids, bool isClearAll, string searchStyle)
        {
            var service = ServiceFactory.getService() as IMemberIntegral;
            var style = SearchStyle.Simple;

            if (searchStyle == "Simple")
                style = SearchStyle.Simple;
            else
                style = SearchStyle.Condition;

            if (isClearAll)
            {
                return service.MemberStateAllDataCheck(style);
            }
            else
            {
                return service.MemberStateSelectDataCheck(ids, style);
            }
        }
        [AjaxMethod]
        public bool IsUMember(string[] ids)
        {
            var service = ServiceFactory.getService() as IMemberIntegral;
            return service.IsUMember(ids);
        }
    }
}
