/*
 * Reads account set names and ids from an XML file under the application root, and separately asks
 * a system management service whether the navigation window setting equals 1. GetAccountInfo needs
 * a live HTTP request for MapPath, and the service field is filled when the instance is
 * constructed.
 */
using System.Collections.Generic;
using System.Web;
using System.Xml;
using System.Collections;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Aop;
using Ufida.T.SM.AccountInfo.DTO;

namespace Ufida.T.EAP.Login
{
    /// <summary>
    /// 读取账套配置文件中的账套信息
    /// </summary>
    public class Account
    {
        private const string ACCOUNT_PATH = "~/UFControls/Xml/Account.xml";

        /// <summary>
        /// 获取账套信息
        /// </summary>
        /// <returns>以账套名称为键、账套Id为值的列表</returns>
        public SortedList GetAccountInfo()
        {
            SortedList slAccount = new SortedList();

            XmlDocument doc = new XmlDocument();
            // MapPath resolves the app-relative path against the running application, so this only
            // works inside a request, where HttpContext.Current is set.
            doc.Load(HttpContext.Current.Server.MapPath(ACCOUNT_PATH));
            // 读取全部账套节点
            foreach (XmlNode nodeEntry in doc.DocumentElement.ChildNodes)
            {
                // Every child node of the root must carry Name and Id attributes; SortedList.Add
                // throws on a repeated name, and the entries come back sorted by name, not in file
                // order.
                slAccount.Add(nodeEntry.Attributes["Name"].Value, nodeEntry.Attributes["Id"].Value);
            }

            return slAccount;
        }

        /// <summary>
        /// Set for each Account instance before the constructor body runs, with a direct cast, so a
        /// factory result of another type throws InvalidCastException when the instance is created.
        /// </summary>
        private Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo accountInfoService = (Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo)Ufida.T.EAP.Aop.ServiceFactory.getService();

        /// <summary>
        /// 是否显示导航窗口
        /// </summary>
        /// <returns>设置值为1时返回真，否则返回假</returns>
        public bool IsChecked()
        {
            bool result = true;

            AccountInfoDTO accountInfo = accountInfoService.GetAccountInfo(string.Empty, "DiaplayNavagationWindow");

            // Only the exact string 1 gives true, and any other value such as 0 gives false; the
            // cast requires the service to return an AccInformationDTO.
            if (((AccInformationDTO)accountInfo).Value == "1")
            {
                result = true;
            }
            else 
            {
                result = false;
            }

            return result;
        }
        
    }
}
