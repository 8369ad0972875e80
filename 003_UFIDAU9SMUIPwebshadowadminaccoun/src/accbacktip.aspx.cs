/*
 * Serves a dialog page and AJAX endpoints that back up the logged-in user's account database to a
 * folder, optionally also uploading it to cloud storage. Page_Load reads the backup configuration
 * table to choose between a local and a remote data path, fills the path box, and closes the
 * window for users who are neither account managers nor admins. The client can call CheckPath,
 * then either BackAccount synchronously, or BackAccountAsync followed by polling GetResult with
 * the returned key. Both routes call the private BackAccount overload, which runs the backup
 * service and records it, and leaves the folder and file name in thread-static fields that the
 * caller reads on the same thread to build its result and cache the zip path under a new GUID key.
 */
using AjaxPro;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ufida.T.EAP;
using Ufida.T.EAP.Account.Interface;
using Ufida.T.EAP.AccountUpdate;
using Ufida.T.EAP.Cache.Interface;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.ErrorInfo.ExceptionHandler;
using Ufida.T.EAP.Login;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.SM.CommonInterface;
using Ufida.T.SM.DTO.AccountInfo;
using Ufida.T.SM.Interface;
using Ufida.T.SM.Login.Interface;
using Aop = Ufida.T.EAP.Aop;

namespace UFIDA.U9.SM.UIP.web.shadow.admin.account
{
    using Ufida.T.EAP.AppStore.DTO;
    using Ufida.T.EAP.AppStore.Interface;
    using Ufida.T.EAP.Logging;
    using System.Collections.Generic;
    using System.Runtime.Remoting.Messaging;
    using System.Threading.Tasks;
    using System.Web;

    /// <summary>
    /// The AjaxNamespace attribute sets the client-side name under which the [AjaxMethod] members
    /// are exposed, and IRequiresSessionState gives the handler session access, which
    /// BackAccountAsync needs to read the session ID.
    /// </summary>
    [AjaxNamespace("AccBackTip")]
    public class AccBackTip : DialogPageBase, System.Web.SessionState.IRequiresSessionState
    {
        protected Label Label2;
        protected TextBox TextBox1;
        protected Button BtnBrowser;
        protected HtmlInputButton btnOk;
        protected HtmlInputButton btnCancel;
        protected HtmlForm form1;
        /// <summary>
        /// These services are resolved once per page instance; backAccount supplies the
        /// configuration table read by Page_Load, CheckPath and the private BackAccount, and stores
        /// the backup record.
        /// </summary>
        IBack backAccount = (Ufida.T.EAP.Account.Interface.IBack)Aop.ServiceFactory.getService();
        IAccount account = Aop.ServiceFactory.getService() as IAccount;
        IBuildInfo buildInfoSvc = Aop.ServiceFactory.getService() as IBuildInfo;
        /// <summary>
        /// Static, so one logger is shared by every instance and by the background backup threads.
        /// </summary>
        static ILog log = LogManager.GetLogger("BackAccount");
        IOperationLogService oprtLog = (IOperationLogService)Aop.ServiceFactory.getService();
        /// <summary>
        /// ThreadStatic gives each thread its own copy, so these values are only visible to code
        /// running later on the same thread that assigned them; on any other thread they are null.
        /// </summary>
        [ThreadStatic]
        static string DBName;
        /// <summary>
        /// Computed by Page_Load and shown in TextBox1.
        /// </summary>
        protected string path = string.Empty;
        [ThreadStatic]
        static string BackPathReturn;
        [ThreadStatic]
        static string BackFileName;
        /// <summary>
        /// The cast throws InvalidCastException if Context.Profile is not a DefaultProfile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return (System.Web.Profile.DefaultProfile)Context.Profile;
            }
        }
        protected System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return Context.ApplicationInstance;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // A negative Expires marks the response as already expired, so the browser does not
            // reuse a cached copy of the dialog.
            Response.Expires = -1;
            // Emits the client proxy script for this page's [AjaxMethod] members.
            Utility.RegisterTypeForAjax(typeof(AccBackTip));

            // With no user in the context, the session exception handler is invoked on the page.
            if (currentUserInfo == null)
            {
                Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(new SessionException()).Handle(this.Page);
            }
            DataTable dtConfig = new DataTable();
            // Only the first row is read; an empty table leaves IsLocal true and keeps the default
            // label text.
            dtConfig = backAccount.GetConfigTable();
            bool IsLocal = true;
            Label2.Text = ResourceHelper.GetResourceValue("Account", "Account1336");
            if (dtConfig.Rows.Count > 0)
            {
                IsLocal = Convert.ToBoolean(dtConfig.Rows[0]["IsLocal"]);
                BtnBrowser.Enabled = IsLocal;
                // A tenant ID disables browsing even when the configuration is local.
                if (currentUserInfo != null && !string.IsNullOrEmpty(currentUserInfo.TenantId))
                {
                    BtnBrowser.Enabled = false;
                }
                TextBox1.ReadOnly = !IsLocal;
                // IsDechRds throws SessionException unless the user is logged in as an admin; when
                // it returns true on a remote configuration, path stays empty and the local branch
                // below is skipped, so the text box shows nothing.
                if (!IsDechRds() && !IsLocal)
                {
                    string remoteDbName = Convert.ToString(dtConfig.Rows[0]["DatabaseServer"]);
                    IAccount iAccount = Aop.ServiceFactory.getService() as IAccount;
                    path = iAccount.GetRemoteDBDataPath(remoteDbName);
                    Label2.Text = ResourceHelper.GetResourceValue("Account", "Account40001");
                }
            }
            // Local fallback order: the account's database folder if it exists, else the default
            // backup path, else a DBServer\data folder beside the site root.
            if (IsLocal)
            {
                string accNum = currentUserInfo.AccountNum;
                path = account.GetAccountDBPath(accNum);
                if (!System.IO.Directory.Exists(path))
                {
                    var backupPathInfo = account.GetDefaultBackUpPath();
                    if (string.IsNullOrEmpty(backupPathInfo.BackUpPath))
                    {
                        path = Server.MapPath("~/");
                        // Example: a site root of C:\App\Web\ is trimmed to C:\App\Web, the last
                        // separator is found before Web, the substring is C:\App, and the combined
                        // path is C:\App\DBServer\data.
                        int index = path.TrimEnd(System.IO.Path.DirectorySeparatorChar).LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                        path = path.Substring(0, index);
                        path = System.IO.Path.Combine(path, "DBServer", "data");
                    }
                    else
                    {
                        path = backupPathInfo.BackUpPath;
                    }
                }
            }
            TextBox1.Text = path;
            //权限
            MenuCode = "SYS0103";
            RequestUrl = Request.RawUrl;
            // The close script is registered but the page is still rendered on the server;
            // IsAccountManager returns false for any failure, so those users must be admins to
            // keep the window.
            if (!this.IsAccountManager() && !currentUserInfo.IsAdmin)
            {
                this.ClientScript.RegisterStartupScript(this.Page.GetType(), "", "<script language=javascript>window.opener=null;window.open('','_self').close();</script>");
            }

        }

        /// <summary>
        /// Users whose data source is UFTSystem are never treated as account managers, and any
        /// exception from the user service also yields false.
        /// </summary>
        private bool IsAccountManager()
        {
            try
            {
                //用户数据来源是SM不需要判断帐套管理员
                if (string.Equals(currentUserInfo.DataSource, "UFTSystem", StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                IUserService userService = (IUserService)Aop.ServiceFactory.getService();
                var userInfo = userService.GetCurrentUser();
                return userService.IsAccountManager(userInfo.ID.ToString());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True only when the user is logged in and is either an account admin or a system admin;
        /// every AJAX method except GetResult checks it first and throws SessionException
        /// otherwise.
        /// </summary>
        private bool IsLoginAndAdmin()
        {
            if (!currentUserInfo.IsLogin || (!currentUserInfo.IsAccountAdmin && !currentUserInfo.IsAdmin))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 备份操作
        /// </summary>
        /// <param name="backPath"></param>
        [AjaxMethod]
        public string[] BackAccount(string backPath, bool isOss)
        {
            if (!IsLoginAndAdmin())
            {
                throw new SessionException();
            }

            List<string> errList = new List<string>();
            string tipsMsg = string.Empty;
            // A null backPath throws here, outside the try block, so it propagates instead of
            // being returned as a message.
            backPath = backPath.Trim();
            if (!currentUserInfo.IsLogin)
            {
                throw new SessionException();
            }
            try
            {

                string accNum = currentUserInfo.AccountNum;
                string accName = currentUserInfo.Account;
                string accYear = Convert.ToString(currentUserInfo.AccountantYear);
                // Fills errList and tipsMsg, and sets BackPathReturn and BackFileName on this
                // thread, which the lines below read.
                BackAccount(backPath, accNum, accName, accYear, isOss, out errList, out tipsMsg);
                if (errList == null)
                    errList = new List<string>(1);
                string[] outparams = errList.ToArray();

                // Result layout: [0] folder with a trailing backslash, [1] file name without
                // extension, [2] errors joined with a trailing ';' each (errors "a" and "b" give
                // "a;b;"), [3] URL-encoded download key, [4] tips message followed by a full-width
                // semicolon, or empty.
                string[] tipParams = new string[5];
                string errfiles = string.Empty;
                foreach (string s in errList)
                {
                    errfiles += s + ";";
                }
                tipParams[0] = BackPathReturn.EndsWith(@"\") ? BackPathReturn : BackPathReturn + @"\";
                tipParams[1] = BackFileName;

                tipParams[2] = errfiles;
                string key = Guid.NewGuid().ToString();
                tipParams[3] = Server.UrlEncode(key);
                tipParams[4] = string.IsNullOrWhiteSpace(tipsMsg) ? "" : tipsMsg + "；";

                // The zip path is cached under the key so a later request can locate the file from
                // the key alone.
                string ZipFilePath = tipParams[0] + Server.UrlEncode(BackFileName) + ".zip";
                ICacheService cacheService = Aop.ServiceFactory.getService() as ICacheService;
                cacheService.Set(key, ZipFilePath, Ufida.T.EAP.Cache.Interface.DataType.Memcached, Ufida.T.EAP.VCache.CacheLevel.All);

                return tipParams;
            }
            catch (Exception ex)
            {
                UIPLogManager.Log("备份账套失败：" + ex.Message);
                UIPLogManager.Log("备份账套失败：" + ex.StackTrace);

                // On failure the client gets a one-element array holding only the message, instead
                // of the five-element layout.
                return new string[] { ex.Message };
            }
        }

        
        /// <summary>
        /// Returns a fresh result key at once while the backup runs on a thread-pool thread; the
        /// client then polls GetResult with this key until BackAccountWrapper has cached an
        /// outcome.
        /// </summary>
        [AjaxMethod]
        public string BackAccountAsync(string backPath, bool isOss)
        {
            if (currentUserInfo == null || !IsLoginAndAdmin())
            {
                throw new SessionException();
            }

            string key = Guid.NewGuid().ToString();

            try
            {
                backPath = backPath.Trim();

                string accNum = currentUserInfo.AccountNum;
                string accName = currentUserInfo.Account;
                string accYear =Convert.ToString(currentUserInfo.AccountantYear);
                // User values and the session ID are captured here on the request thread and
                // passed into the task as locals.
                var sessionid = HttpContext.Current.Session.SessionID;

                
                log.Warn($"开始账套内备份：backPath：{backPath};accNum：{accNum};accName:{accName}; accYear:{accYear}");
                Task.Run(() =>
                {
                    // Puts the captured session ID into the worker thread's call context under
                    // "c_u_i_d" before any backup call runs on that thread.
                    CallContext.SetData("c_u_i_d", sessionid);
                    BackAccountWrapper(key, backPath, accNum, accName, accYear, isOss);
                });
            }
            catch (Exception ex)
            {
                // Only failures while starting the task reach this block; failures inside the task
                // are caught by BackAccountWrapper.
                log.Error($"账套内备份异常。Msg：{ex.Message}");
                log.Error($"账套内备份异常。Stack：{ ex.StackTrace}");

                throw ex;
            }

            return key;
        }

        /// <summary>
        /// Runs on the worker thread, so the thread-static fields set by the private BackAccount
        /// are read on the same thread that wrote them; every outcome, success or failure, is
        /// cached under resultKey.
        /// </summary>
        private void BackAccountWrapper(string resultKey, string backPath, string accNum, string accName, string accYear, bool isOss)
        {
            var cacheService = Aop.ServiceFactory.getService() as ICacheService;
            try
            {
                List<string> errList = new List<string>();
                string tipsMsg = string.Empty;
                backPath = backPath.Trim();

                BackAccount(backPath, accNum, accName, accYear, isOss, out errList, out tipsMsg);

                if (errList == null)
                    errList = new List<string>(1);
                string[] outparams = errList.ToArray();

                // Five fixed slots plus one per error; with one error "x" the array has six
                // entries and [5] is "x".
                string[] tipParams = new string[5 + outparams.Length];
                // With more than one error the first five slots stay empty and no download key is
                // cached; with zero or one error they are filled as in the synchronous method,
                // except [2] holds the URL-encoded file name rather than the error list.
                if (errList.Count > 1)
                {
                    tipParams[0] = string.Empty;
                    tipParams[1] = string.Empty;
                    tipParams[2] = string.Empty;
                    tipParams[3] = string.Empty;
                    tipParams[4] = string.Empty;
                }
                else
                {
                    tipParams[0] = BackPathReturn.EndsWith(@"\") ? BackPathReturn : BackPathReturn + @"\";
                    tipParams[1] = BackFileName;
                    tipParams[2] = HttpUtility.UrlEncode(BackFileName);

                    string key = Guid.NewGuid().ToString();
                    tipParams[3] = HttpUtility.UrlEncode(key);
                    tipParams[4] = string.IsNullOrWhiteSpace(tipsMsg) ? "" : tipsMsg + "；";

                    string ZipFilePath = tipParams[0] + tipParams[2] + ".zip";
                    cacheService.Set(key, ZipFilePath, Ufida.T.EAP.Cache.Interface.DataType.Memcached, Ufida.T.EAP.VCache.CacheLevel.All);
                }

                // Copies the errors in order into the slots after the fixed five.
                int i = 0;
                for (int j = 5; j < tipParams.Length; j++)
                {
                    tipParams[j] = errList[i];
                    i++;
                }

                // Values are joined with '|', so GetResult splits them back apart; a '|' inside
                // any value would produce extra entries.
                string resultValue = string.Join("|", tipParams);
                cacheService.Set(resultKey, resultValue, Ufida.T.EAP.Cache.Interface.DataType.Memcached, Ufida.T.EAP.VCache.CacheLevel.All);
            }
            catch (Exception ex)
            {
                // The failure text is a single value with no '|', so GetResult returns it as a
                // one-element array.
                cacheService.Set(resultKey, $"备份异常：{ex.Message}", Ufida.T.EAP.Cache.Interface.DataType.Memcached, Ufida.T.EAP.VCache.CacheLevel.All);

                log.Error($"账套内异步备份异常。Msg：{ex.Message}", ex);
            }
        }

        /// <summary>
        /// Returns null while nothing is cached under the key, or when the cached value is blank;
        /// otherwise the '|'-separated parts.
        /// </summary>
        [AjaxMethod]
        public string[] GetResult(string resultKey)
        {
            try
            {
                string[] outResult = null;

                var cacheService = Aop.ServiceFactory.getService() as ICacheService;
                var result = cacheService.Get(resultKey, Ufida.T.EAP.Cache.Interface.DataType.Memcached, Ufida.T.EAP.VCache.CacheLevel.All);
                if (result != null && !string.IsNullOrWhiteSpace(result.ToString()))
                {
                    outResult = result.ToString().Split('|');
                }

                return outResult;
            }
            catch (Exception ex)
            {
                log.Error($"账套内备份结果异常。Msg：{ex.Message}");
                log.Error($"账套内备份结果异常。Stack：{ ex.StackTrace}");

                throw ex;
            }
        }

        /// <summary>
        /// Null when the context has no user or the user is not a UserInfo.
        /// </summary>
        private UserInfo currentUserInfo
        {
            get
            {
                return TPContext.Current.User as UserInfo;
            }
        }

        /// <summary>
        /// For a local configuration the directory must exist on the web server before CheckLocal
        /// runs, otherwise a resource message is returned; for a remote one the check is left to
        /// CheckRemote.
        /// </summary>
        [AjaxMethod]
        public string CheckPath(string path)
        {
            if (!IsLoginAndAdmin())
            {
                throw new SessionException();
            }

            DataTable dtConfig = new DataTable();
            dtConfig = backAccount.GetConfigTable();
            string remoteDBname = string.Empty;
            bool IsLocal = true;
            if (dtConfig.Rows.Count > 0)
            {
                IsLocal = Convert.ToBoolean(dtConfig.Rows[0]["IsLocal"]);
                remoteDBname = Convert.ToString(dtConfig.Rows[0]["DatabaseServer"]);
            }
            if (IsLocal)
            {
                if (System.IO.Directory.Exists(path))
                {
                    return CheckLocal(path);
                }
                else
                {
                    return ResourceHelper.GetResourceValue("Account", "Account1464");
                }
            }
            return CheckRemote(path, remoteDBname);
        }

        private string CheckLocal(string path)
        {
            // The account service is obtained for the host and port from AccountManager, and its
            // CheckDBDataPath result is returned unchanged.
            string hostAndPort = AccountManager.GetHostAndPort();
            IAccount iAccount = (IAccount)Aop.ServiceFactory.getService(new Aop.CallParas(hostAndPort));
            return iAccount.CheckDBDataPath(path);
        }

        /// <summary>
        /// 检查远程路径合理性
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string CheckRemote(string path, string serverName)
        {
            IAccount account = Aop.ServiceFactory.getService() as IAccount;
            // A null result is passed through as null; any non-null result is replaced by one
            // fixed resource message, whatever it contains.
            string retPath = account.CheckRemotePath(path, serverName);
            if (retPath == null)
            {

                return null;
            }
            return ResourceHelper.GetResourceValue("Account", "Account1455");
        }

        /// <summary>
        /// Performs one backup and returns true or throws; on a remote configuration the caller's
        /// backPath is replaced by the remote data path, and on success the folder and file name
        /// are left in the thread-static fields.
        /// </summary>
        private bool BackAccount(string backPath, string AccNum, string AccName, string AccYear, bool isOss, out List<string> errList, out string tipsMsg)
        {
            try
            {
                tipsMsg = string.Empty;
                DataTable dtConfig = new DataTable();
                dtConfig = backAccount.GetConfigTable();
                bool IsLocal = true;
                if (dtConfig.Rows.Count > 0)
                {
                    IsLocal = Convert.ToBoolean(dtConfig.Rows[0]["IsLocal"]);
                    if (!IsLocal)
                    {
                        IAccount iAccount = Aop.ServiceFactory.getService() as IAccount;
                        string remoteDbName = Convert.ToString(dtConfig.Rows[0]["DatabaseServer"]);
                        backPath = iAccount.GetRemoteDBDataPath(remoteDbName);
                    }
                }
                // The 14-digit time stamp makes each name distinct per second: account number 001
                // and name Demo give 001Demo followed by the stamp.
                string backupDate = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                string backstr1 = (backPath.EndsWith(@"\") ? backPath : backPath + @"\") + AccNum + AccName + backupDate;
                string backFileName = AccNum + AccName + backupDate;
                AccountManager accManager = new AccountManager();

                string dsName = accManager.GetDsName(AccNum);
                DBName = dsName;

                // Taken separately from the string stamp, so the recorded date can differ from the
                // name by a few milliseconds.
                DateTime backDate = System.DateTime.Now;

                string addr = AccountManager.GetHostAndPort();
                var updateSvc = (IVersionUpdate)Aop.ServiceFactory.getService(new Aop.CallParas(addr));
                updateSvc.SetUserInfo(currentUserInfo);

                IBack SMaccount = (IBack)Aop.ServiceFactory.getService(new Aop.CallParas(addr));
                string dataId = string.Empty;
                // The data id is fetched only for cloud backups, before the backup call, and
                // passed to it; otherwise it stays empty.
                if (isOss)
                {
                    dataId = SMaccount.GetDataId(string.Empty);
                }
                // The error list comes from the backup service; the callers replace a null list
                // with an empty one.
                errList = SMaccount.BackupDatabaseWithImpersonation(dsName, backstr1, backFileName, dataId);

                backAccount.InsertBackup(dsName, backDate, AccName, backFileName, backPath.EndsWith(@"\") ? backPath : backPath + @"\", currentUserInfo.PersonName, 1);

                // Set only after the backup and its record succeed; on failure the exception
                // leaves the method before these lines.
                BackPathReturn = backPath;
                BackFileName = backFileName;
                oprtLog.AddLog(Ufida.T.EAP.CommonDTO.BringType.Preview, "SYS", "SYS0103", ResourceHelper.GetResourceValue("Account", "Account1334"), Ufida.T.EAP.CommonDTO.Status.Success, "", "");

                //支持备份到云端
                if (isOss)
                {
                    string msg = string.Empty;
                    CloudBackUpInfo cloudBackUpInfo = new CloudBackUpInfo();
                    cloudBackUpInfo.databaseName = dsName;
                    cloudBackUpInfo.AccNum = AccNum;
                    cloudBackUpInfo.AccName = AccName;
                    cloudBackUpInfo.backDate = backDate;
                    cloudBackUpInfo.backPath = backPath;
                    cloudBackUpInfo.backFileName = backFileName;
                    cloudBackUpInfo.backType = "admin";
                    cloudBackUpInfo.dataId = dataId;
                    IAccount sMAccount = Aop.ServiceFactory.getService() as IAccount;

                    // On success the free-space tip becomes tipsMsg; on failure the message is
                    // added to errList, which in the asynchronous route can push the count past
                    // one and blank the first five result slots.
                    bool cloudResult = sMAccount.CloudBackUpAndUpload(cloudBackUpInfo, ref msg);
                    if (cloudResult)
                    {
                        UIPLogManager.Log("备份到云端成功");
                        string cloudMsg = string.Empty;
                        string backZipFile = (backPath.EndsWith(@"\") ? cloudBackUpInfo.backPath : cloudBackUpInfo.backPath + @"\") + backFileName + ".zip";
                        sMAccount.GetFreeSpaceTips(backZipFile, out cloudMsg);
                        tipsMsg = cloudMsg;
                    }
                    else
                    {
                        errList.Add("备份到本地成功，备份到云端失败：" + msg);
                        UIPLogManager.Log("备份到云端失败：" + msg);
                    }
                }
            }
            catch (PlatformException ex)
            {
                // A PlatformException becomes a plain exception carrying the localized text for
                // its error code, and no failure log entry is written.
                throw new Exception(ResourceHelper.GetResourceValue("Account", ex.ErrorCode));
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains(ResourceHelper.GetResourceValue("Account", "AccountServerStr")))
                {
                    // The service name uses the first three characters of the setup version;
                    // Substring throws if that string is shorter than three characters.
                    string hosService = "Ufida_T_LocalDBService_" + AccountManager.GetSetupVersion().ToString().Substring(0, 3);

                    string msg = string.Format(ResourceHelper.GetResourceValue("Account", "AccountServerStart"), hosService);
                    throw new Exception(msg);
                }
                string str = ex.Message.ToString();
                // Keeps at most 24 characters for the log entry: a 30-character message is cut to
                // its first 24.
                str = str.Length > 24 ? str.Substring(0, 24) : str;
                oprtLog.AddLog(Ufida.T.EAP.CommonDTO.BringType.Preview, "SYS", "SYS0103", str, Ufida.T.EAP.CommonDTO.Status.Failure, "", "");
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Pads values from 0 to 99 to three digits: 7 gives "007" and 42 gives "042"; 100 and
        /// above, and negative numbers, are returned unchanged.
        /// </summary>
        private string AddZero(int Num)
        {
            string num = Num.ToString();
            if (Num >= 0 && Num <= 9)
            {
                num = "00" + Num.ToString();
            }
            else if (Num >= 10 && Num <= 99)
            {
                num = "0" + Num.ToString();
            }
            return num;

        }

        [AjaxMethod]
        public bool IsDechRds()
        {
            if (!IsLoginAndAdmin())
            {
                throw new SessionException();
            }

            // Delegates to the account service after the admin check; Page_Load also calls this
            // when the configuration is remote.
            IAccountService accountService = Aop.ServiceFactory.getService() as IAccountService;
            return accountService.IsDechRds();
        }

        [AjaxMethod]
        public bool IsHasDog()
        {
            if (!IsLoginAndAdmin())
            {
                throw new SessionException();
            }

            IBuildInfo buildInfo = Aop.ServiceFactory.getService<IBuildInfo>();
            IDogWrapper dogWrapper = Aop.ServiceFactory.getService<IDogWrapper>();
            // The product's version type from the build info is passed to the wrapper, whose
            // answer is returned.
            ProductBuildInfo productBuildInfo = buildInfo.GetProductBuildInfo();
            VersionTypeEnum versionType = productBuildInfo.VersionType;
            if (dogWrapper.IsHasDog(versionType))
            {
                return true;
            }
            return false;
        }

        [AjaxMethod]
        public object IsOpenOss()
        {
            if (!IsLoginAndAdmin())
            {
                throw new SessionException();
            }

            IAccount account = Aop.ServiceFactory.getService<IAccount>();
            // Returns the account service's CheckCloudBak result as an untyped object for the
            // client.
            return account.CheckCloudBak(string.Empty);
        }

        /// <summary>
        /// AppStoreLogin
        /// </summary>
        /// <returns></returns>
        [AjaxMethod]
        public object AppStoreLogin()
        {
            if (!IsLoginAndAdmin())
            {
                throw new SessionException();
            }

            // Returns the SDK parameter object from the app store service to the client script.
            IAppStoreService appStoreService = Aop.ServiceFactory.getService() as IAppStoreService;
            AppStoreSDKParam param = appStoreService.GetSDKParam();
            return param;
        }
    }
}
