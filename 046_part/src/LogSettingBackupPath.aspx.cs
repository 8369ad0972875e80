/*
 * Serves a folder picker for choosing a backup path on the web server's machine. On the first load
 * the page puts the incoming BackPath query value into a client script variable. The client then
 * builds a folder tree through the two Ajax methods. LoadTreeNodes("root") returns the fixed-disk
 * drives, and any other value asks a server utility service for that folder's subfolders. Every
 * node is marked non-leaf, so the client can ask for children of any node.
 */
using AjaxPro;
using System;
using Ufida.T.BAP.Web.Base;
using Ufida.T.SM.UIP;
using System.Collections.Generic;
using System.IO;
using Ufida.T.EAP.ServerUtility;
using Ufida.T.EAP.Login;
using Ufida.T.EAP.Aop;
using Ufida.T.UIP.Base.ExceptionHandler;
using Ufida.T.EAP.Utils.Security;
using Ufida.T.EAP.UIP.Base;

[AjaxNamespace("AC_LogSettingBackup")]
public partial class AC_LogSettingBackup : System.Web.UI.Page
{
    IServerUtility serverUtility;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
        AjaxPro.Utility.RegisterTypeForAjaxNonDefaultScript(typeof(AC_LogSettingBackup));
        new BasePage().RegCtlCss(this);

        if (!Page.IsPostBack)
            {
            string backPath = Request.QueryString["BackPath"];
            // Trailing backslashes are removed, so "D:\Backup\" becomes "D:\Backup".
            backPath = backPath.TrimEnd(new char[] { '\\' });
            // Backslashes are doubled only when one appears after the first character, so
            // "D:\Backup" becomes "D:\\Backup" and keeps its backslashes inside the single-quoted
            // script literal.
            if (backPath.IndexOf('\\') > 0)
            {
                backPath = backPath = backPath.Replace(@"\", @"\\");
            }
            ClientScript.RegisterClientScriptBlock(this.GetType(), "__path", "var backPath='" + HttpInterceptor.HtmlEncode(backPath) + "';", true);
            }
            this.Page.Header.Title = ResourceHelper.GetResourceValue("SysManage", "SysManage2340");
        ClientScript.RegisterClientScriptBlock(this.GetType(), null, "var SysManage2342='" + ResourceHelper.GetResourceValue("SysManage", "SysManage2342") + "';", true);
    }
        catch (Exception ex)
        {
            // Any failure during loading is passed to the matching exception handler, which acts
            // on this page.
            ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
        }
    }

    /// <summary>
    /// 获取计算机里的所有根目录
    /// </summary>
    /// <returns></returns>
    private List<TreeNodeInfo> GetAllDrive()
    {
        string[] strDrives = System.Environment.GetLogicalDrives();
        List<TreeNodeInfo> lstRtn = new List<TreeNodeInfo>();
        for (int i = 0; i < strDrives.Length; i++)
        {
            // Drives other than type 3 are skipped.
            if (PlatformInvokeKernel32.GetDriveType(strDrives[i]) == 3)//硬盘都属于3
            {
                TreeNodeInfo treeNode = new TreeNodeInfo();
                // "C:\" becomes "C:". LoadTreeNode appends the backslash again when this value is
                // expanded.
                string driveInfo = strDrives[i].TrimEnd('\\');
                treeNode.Text = driveInfo;
                treeNode.Value = driveInfo;
                treeNode.IsLeaf = false;
                lstRtn.Add(treeNode);
            }
        }
        return lstRtn;
    }

    /// <summary>
    /// 加载跟节点或者文件夹，只显示根节点下的文件夹
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    [AjaxMethod]
    public List<TreeNodeInfo> LoadTreeNodes(string value)
    {
        // "root" is the value the client sends for the top level; every other value is treated as
        // a folder path.
        if (value == "root")
        {
            return GetAllDrive();
        }
        else
        {
            return LoadTreeNode(value);
        }
    }

    /// <summary>
    /// 获取指定文件夹的下级文件夹
    /// </summary>
    /// <param name="backpath"></param>
    /// <returns></returns>
    [AjaxMethod]
    public List<TreeNodeInfo> LoadTreeNode(string backpath)
    {
        string serviceName = AccountManager.GetHostAndPort();
        // The service is resolved again on each call and stored in the field before it is used
        // below.
        this.serverUtility = ServiceFactory.getService(new CallParas(serviceName)) as IServerUtility;
        // The backslash makes a drive value such as "C:" mean the drive root "C:\" rather than the
        // current folder on that drive.
        string selValue = backpath + @"\";
        DirectoryInfo loadNodes = new DirectoryInfo(selValue);
        try
        {
            IList<System.IO.DirectoryInfo> listInfo = null;
            // Keyed by folder Name, so a name that repeats exactly is listed once with the first
            // FullName found.
            Dictionary<string, string> ChildrenList = new Dictionary<string, string>();
            TreeNodeInfo treeNode = null;
            List<TreeNodeInfo> listTreeInfo = new List<TreeNodeInfo>();
            listInfo = this.serverUtility.GetDirectoryInfoList(selValue);
            foreach (System.IO.DirectoryInfo item in listInfo)
            {
                // Hidden folders are left out by looking for "Hidden" in the attribute text.
                if (item.Attributes.ToString().Contains(System.IO.FileAttributes.Hidden.ToString()))
                {
                    continue;
                }
                else
                {
                    //过滤文件夹路径字母大小写不一致的情况
                    if (!ChildrenList.ContainsKey(item.Name))
                        ChildrenList.Add(item.Name, item.FullName);
                }
            }

            if (ChildrenList != null && ChildrenList.Count > 0)
            {
                foreach (string key in ChildrenList.Keys)
                {
                    treeNode = new TreeNodeInfo();
                    treeNode.Text = key;
                    treeNode.Value = ChildrenList[key];
                    treeNode.IsLeaf = false;
                    listTreeInfo.Add(treeNode);
                }
            }
                    return listTreeInfo;
        }
        catch (System.Exception)
        {
            // Any failure returns null instead of an empty list, so the client must tell these two
            // results apart.
            return null;
        }
    }
}
