/*
 * Exposes member-integral adjustment operations to browser script through AjaxPro. Each method
 * resolves a service from ServiceFactory.getService, casts it to the interface it needs and
 * forwards its arguments. The adjustment takes two steps with the same inputs: DataCheck validates
 * the selection and IntegralAdjust applies the DTO. Each works either on the given ids or, when
 * isClearAll is set, on every record of the current query. The class holds no fields, so each call
 * resolves its service afresh.
 */
using System;
using System.Web;
using System.Web.Services;
using AjaxPro;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Data;
using Ufida.T.SCM.Base;
using Ufida.T.SCM.PubDocWF.Intelligent.DTO;
using Ufida.T.SCM.SPM.Base;


using Ufida.T.SCM.PubDocWF.SearchBasic.DTO;
using Ufida.T.SCM.PubDocWF.ReportBasic.DTO;
using Ufida.T.Busi.PubDocWF.Service.Search;
using Ufida.T.Busi.PubDocWF.Service.Report;
using Ufida.T.SCM.PubDocWF.GatherSearch.DTO;
using Ufida.T.SCM.PubDocWF.FilterBasic.DTO;

using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web.PageStaticize;
using Ufida.T.EAP.AopBase;
using Ufida.T.UIP.AMWL.Base;
using Ufida.T.CB.Fun;
using Ufida.T.UFO.BCF.Util;
// using Ufida.T.EAP.DTO.Interface; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.EAP.UIP.WebComponents.Dialog;
using Ufida.T.EAP.UIP.WebComponents.Prompt;
using Ufida.T.SCM.Base.Messages;
using Ufida.T.ME.Interface;
using Ufida.T.EAP.QueryExt.DTO;

namespace Ufida.T.CodeBehind.DR.Member.MemberIntegral
{
    /// <summary>
    /// AjaxPro publishes the class to client script under the name MemberIntegralAdjust.
    /// </summary>
    [AjaxPro.AjaxNamespace("MemberIntegralAdjust")]
    public class ME_MemberIntegral_IntegralAdjust
    {

        /// <summary>
        /// Returns true when the service call throws and false when it completes, so the result is
        /// a failure flag and the exception itself is dropped. With isClearAll set, ids is not used
        /// and only the filter type reaches the service.
        /// </summary>
        [AjaxMethod]
        public bool IntegralAdjust(string[] ids, Ufida.T.ME.DTO.IntegralAdjustDTO dto, bool isClearAll, string searchStyle)
        {
            string message = string.Empty;
            var service = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.ME.Interface.IIntegralAdjust;
            // Any searchStyle other than exactly "Simple", including null, takes the else branch.
            SearchStyle myFilterType;
            if (searchStyle == "Simple")
            {
                myFilterType = SearchStyle.AdvanceSearch;
            }
            else
            {
                myFilterType = SearchStyle.SimpleSearch;
            }
            if (isClearAll)
            {
                try
                {
                    service.IntegralAdjustAllQuery(dto, myFilterType);
                }
                catch (Exception)
                {
                    return true;
                }
                return false;
            }
            else
            {
                try
                {
                    service.IntegralAdjust(ids, dto);
                }
                catch (Exception)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Unlike IntegralAdjust, the service result is returned as is and exceptions are not
        /// caught, so they reach the caller. The filter type is passed on both branches.
        /// </summary>
        [AjaxMethod]
        public bool DataCheck(string[] ids, bool isClearAll, string searchStyle)
        {
            var service = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.ME.Interface.IMemberIntegral;
            SearchStyle myFilterType;
            if (searchStyle == "Simple")
            {
                myFilterType = SearchStyle.AdvanceSearch;
            }
            else
            {
                myFilterType = SearchStyle.SimpleSearch;
            }
            if (isClearAll)
            {
                return service.MemberStateAllDataCheck(myFilterType);
            }
            else
            {
                return service.MemberStateSelectDataCheck(ids, myFilterType);
            }
        }


        /// <summary>
        /// The service is cast again to the generic entity service to reach GetInstance, with arges
        /// forwarded unchanged.
        /// </summary>
        [AjaxMethod]
        public Ufida.T.ME.DTO.IntegralAdjustDTO InitInstance(object arges)
        {
            var service = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.ME.Interface.IIntegralAdjust;
            return (service as IEntityService<ME.DTO.IntegralAdjustDTO>).GetInstance(arges);
        }

        /// <summary>
        /// 判断选中的信息中的会员是否是联合型会员
        /// </summary>
        [AjaxMethod]
        public bool IsUMember(string[] ids)
        {
            var service = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.ME.Interface.IMemberIntegral;
            return service.IsUMember(ids);
        }

        /// <summary>
        /// 获取积分的精度
        /// </summary>
        [AjaxMethod]
        public int GetIntegralPrecision()
        {
            var service = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.ME.Interface.IMemberIntegral;
            return service.GetIntegralPrecision();
        }


        /// <summary>
        /// 获取网络加入开关状态
        /// </summary>
        [AjaxMethod]
        public bool GetNetJionState()
        {
            // Resolved the same way as the other methods, but cast to a WeChat marketing interface
            // rather than a member one.
            var service = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.AA.DR.Interface.IWeChatMarketing;
            return service.GetNetJionState();
        }
       

    }
}
