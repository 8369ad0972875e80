/*
 * Fetches organization template information from the business center by posting account, dot-free
 * version, package type and industry type as JSON with a Gateway-Statistics header of None, and
 * returns the raw reply text.
 */
using System;
using System.Collections.Generic;
using Lanmeria.TP.EAP.Cloud.DTO;
using Lanmeria.TP.EAP.Cloud.BE;
using Ufida.T.SM.Interface;
using Lanmeria.TP.EAP.Cloud.Common;
using Ufida.T.EAP.NetJoin.Utility;
using Ufida.T.EAP.Logging;
using Ufida.T.SM.DTO;
using Ufida.T.Kernel.OEM;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.Kernel;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    public class CommunityInteractBP
    {
        /// <summary>
        /// Type "04" is sent as "01", and every other type passes through. The version loses its
        /// dots, so "12.3.0" becomes vNum "1230", and a null version throws.
        /// </summary>
        public String GetTemplateInfo(String version, string type, string account,string industryType)
        { 
            // 获取模板打包类型
            // 以方便SCM应用开发模板信息读取
            var realType = type == "04" ? "01" : type;
            // 请求URL
            var url = CSPCloudCommon.BizSvrHostPrefix + "TpBusinessCenter.aspx?Action=GetOrgTemplateInfo";
        
            // 擦除版本号中的.
            var versionStr = version.Replace(".", "");
            // 构造公共请求内容
            var sVRContent = new SVRContent("Gateway", AppUtility.Current.DataSource, null);
            // 构造POST请求
            var postContent = new PostContent(url, sVRContent);
            var requestContent = new
            {
                // 账套id
                account=account,
                // 版本号
                vNum=versionStr,
                // 类型
                type=realType,
                //默认1,走标准模板？传0，行业子模板

                industryType= industryType
            };
            var log = LoggingHelper.GetLog("GetTemplateInfo");
            log.Info("url:" + url);
            postContent.requestContent = requestContent;

            return HttpPost.PostJson(postContent.url, requestContent, sVRContent, new Dictionary<string, string> { {"Gateway-Statistics","None"}});
        }
    }
}
