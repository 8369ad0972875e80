/*
 * Drives the version upgrade dialog. Control fields are built with default texts and added to the
 * page in Page_PreLoad. Page_Load then chooses between a direct-upgrade mode, for an account named
 * in the query string, and a restore-from-backup mode, and afterwards localizes the captions. Once
 * Page_Load registers the type, three methods are callable from client script: a lock check, a
 * cloud-backup check and a call that fetches admin parameters from an app-store service. Each of
 * these methods resolves its service from ServiceFactory on every call and uses no page state.
 */
using AjaxPro;
using Lanmeria.EAP.DALDAVEL.Base;
using Lanmeria.EAP.DALDAVEL.Base.Contexts;
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using Ufida.T.EAP.Aop;
using Ufida.T.SM.Interface;
using Ufida.T.SM.UIP.Upgrade;
using Ufida.T.UIP.Base.ExceptionHandler;
using System;
using System.Collections.Specialized;
using System.Web;

namespace Lanmeria.EAP.DALDAVEL.UIP.SM.SetupAccount.VersionUpdate
{
    /// <summary>
    /// Sets the client-side namespace for the AjaxMethod members, which become reachable after
    /// RegisterTypeForAjax in Page_Load.
    /// </summary>
    [AjaxNamespace("VersionUpgrade")]
    public class VersionUpgrade : UpgradeControler
    {
        #region 前台控件定义
        readonly HtmlGenericControl restoreUpgradeDiv = new HtmlGenericControl("div")
        {
            ID = "restoreUpgradeDiv"
        };

        /// <summary>
        /// Shares the radioGroup name with restoreRadio; Page_Load checks one of the two depending
        /// on the mode.
        /// </summary>
        readonly HtmlInputCheckBox directRadio = new HtmlInputCheckBox
        {
            ID = "directRadio",
            Name = "radioGroup"
        };  //选择直接升级，会自动选择账套进行升级

        //===3.2d==账套信息= 起始的间隔
        readonly HtmlInputHidden cloudUser = new HtmlInputHidden
        {
            ID = "cloudUser"
        };  //账套信息

        /// <summary>
        /// In direct mode, cloudUser, this field and cloudid are filled from the userName, code and
        /// cloudid query values, and they carry those values to client script as hidden inputs.
        /// </summary>
        readonly HtmlInputHidden cloudPw = new HtmlInputHidden
        {
            ID = "cloudPw"
        };


        readonly HtmlInputHidden cloudid = new HtmlInputHidden
        {
            ID = "cloudid"
        };
        //  ===3.2d==账套信息 结束间隔=

        readonly Label directRadioTxt = new Label
        {
            ID = "directRadioTxt",
            Text = "直接升级(必须选中升级账套)"
        };
        readonly HtmlInputCheckBox cbNeedBackupAccount = new HtmlInputCheckBox
        {
            ID = "cbNeedBackupAccount",
        };

        readonly Label accText = new Label
        {
            ID = "accText",
            Text = "升级账套为："
        }; //当前要升级的账套
        readonly Label accName = new Label
        {
            ID = "accName",
            Text = ""
        }; //账套名字



        readonly HtmlGenericControl divBackupAccountPath = new HtmlGenericControl("div")
        {
            ID = "divBackupAccountPath"
        };

        /// <summary>
        /// In direct mode Page_Load fills this box from GetDefaultBackupPath; the browse button
        /// next to it calls the client function OpenServerPath.
        /// </summary>
        readonly TextBox txtBackupPath = new TextBox
        {
            CssClass = "textbox_normal",
            ID = "txtBackupPath",
            ReadOnly = true,
            TextMode = TextBoxMode.MultiLine
        };//升级账套的备份路径


        readonly Button BtnBrowser = new Button
        {
            CssClass = "btn_normal",
            ID = "BtnBrowser",
            OnClientClick = "OpenServerPath();return false;"
        };     //浏览备份路径


        readonly HtmlInputCheckBox restoreRadio = new HtmlInputCheckBox
        {
            ID = "restoreRadio",
            Name = "radioGroup"
        }; //从备份中恢复后自动升级

        readonly Label restoreRadioTxt = new Label
        {
            ID = "restoreRadioTxt",
            Text = "选择备份文件升级"
        };//从备份中恢复后自动升级txt
        readonly Button selectRestorePath = new Button
        {
            CssClass = "btn_normal",
            ID = "selectRestorePath",
            Text = "浏览",
            OnClientClick = "return selectRestorePathClick();"
        }; //浏览备份路径

        readonly Label tips0 = new Label
        {
            ID = "tips0",
            Text = "注意:"
        }; //重要提示

        readonly Label tips1 = new Label
        {
            ID = "tips1",
            Text = "只能选择服务器的备份文件"
        }; //重要提示
        readonly Label tips2 = new Label
        {
            ID = "tips2",
            Text = "升级对业务数据的影响，请参见帮助!"
        }; //重要提示
        readonly Button confirm = new Button
        {
            CssClass = "btn_normal big",
            ID = "confirm",
            Text = "升级",
            OnClientClick = "return confirmBtnClick()"
        }; //确认按钮
        readonly Button cancel = new Button
        {
            CssClass = "btn_normal big",
            ID = "cancel",
            Text = "取消",
            OnClientClick = "return cancelBtnClick();"
        }; //取消按钮
        #endregion

        #region 页面方法
        /// <summary>
        /// Only styles and the browse caption are set here. Texts that depend on the query string
        /// are set later in Page_Load.
        /// </summary>
        protected override void Page_PreLoad()
        {
            restoreUpgradeDiv.AddStyle("clear: both; padding-left: 10px; padding-top: 10px");
            this.AddControls(restoreUpgradeDiv);

            this.AddControls(directRadio);
            //===3.2d==账套信息= 起始的间隔
            this.AddControls(cloudUser);
            this.AddControls(cloudPw);
            this.AddControls(cloudid);
            //  ===3.2d==账套信息 结束间隔=
            this.AddControls(directRadioTxt);


            //==3.2d==    起始的间隔
            cbNeedBackupAccount.AddStyle("margin-left:10px; margin-top:0px");
            // ============3.2d==== 结束间隔 
            this.AddControls(cbNeedBackupAccount);

            this.AddControls(accText);
            this.AddControls(accName);



            divBackupAccountPath.AddStyle(" padding-top: 10px");
            this.AddControls(divBackupAccountPath);
            txtBackupPath.AddStyle("width:350px; height:50px;");
            this.AddControls(txtBackupPath);
            BtnBrowser.Text = GetGlobalResourceObject("Account", "Account1438");  //"浏览";
            this.AddControls(BtnBrowser);

            this.AddControls(restoreRadio);
            this.AddControls(restoreRadioTxt);
            this.AddControls(selectRestorePath);

            tips0.AddStyle("font-size:12px;color:red;");
            this.AddControls(tips0);
            tips1.AddStyle("font-size:12px;color:red;");
            this.AddControls(tips1);
            tips2.AddStyle("font-size:12px;color:red;");
            this.AddControls(tips2);
            this.AddControls(confirm);
            this.AddControls(cancel);

        }

        protected override void Page_LoadComplete(PageLoadContext context)
        {
            base.Page_LoadComplete(context);
        }
        #endregion


        protected void Page_Load(object sender, EventArgs e)
        {
            string newAccName = string.Empty;
            string newAccNum = string.Empty;
            string dir = string.Empty;

            // Expires -1 marks the response as already expired, so the browser fetches a fresh
            // page on each visit.
            Response.Expires = -1;
            Title = GetGlobalResourceObject("SysManage", "VersionUpgradeTitle").ToString(); //版本升级
            // This registration is needed for the AjaxMethod members below to be callable from the
            // added scripts.
            AjaxPro.Utility_DALDAVEL.RegisterTypeForAjax(typeof(VersionUpgrade));
            this.AddJsFile("js/Challenger.js");
            this.AddJsFile("BAPView/js/Bap-vsdoc.js");
            this.AddJsFile("BAPView/js/Bap-resx.js");
            this.AddJsFile("SM/SetupAccount/VersionUpdate/Js/Upgrade-resx.js");
            this.AddJsFile("SM/SetupAccount/VersionUpdate/Js/VersionUpgrade.js");
            // A missing or logged-out user is passed to the session exception handler, but
            // execution still continues to the query-string checks below.
            if (CurrentUserInfo == null || !CurrentUserInfo.IsLogin)
            {
                ExceptionHandlerFactory.GetExceptionHandler(new Ufida.T.EAP.ErrorInfo.SessionException()).Handle(this.Page);
            }
            else if (!string.IsNullOrEmpty(CurrentUserInfo.TenantId))//云服务授权账套下升级页面不展现该div
            {
                restoreUpgradeDiv.Visible = false;
            }
            else
            {
                restoreUpgradeDiv.Visible = true;
            }
            // Restore-only mode. isUpdate must parse as a boolean, because Convert.ToBoolean
            // throws FormatException on anything other than true or false in any letter case.
            // Returning here skips the resource captions at the end, so the labels keep their
            // initializer texts.
            if (!string.IsNullOrEmpty(Request.QueryString["isUpdate"]) && !Convert.ToBoolean(Request.QueryString["isUpdate"]))
            {
                directRadio.Disabled = true;
                accName.Text = string.Empty;
                restoreRadio.Checked = true;
                cbNeedBackupAccount.Disabled = true;
                divBackupAccountPath.Visible = false;
                return;
            }

            //传入的参数需要获取到账套信息
            if (!string.IsNullOrEmpty(Request.QueryString["dsname"]))
            {
                // The raw query string is URL-decoded and parsed again. accname and accnum come
                // from this decoded copy, while dsname and the cloud values come straight from
                // Request.QueryString.
                NameValueCollection nvc = HttpUtility.ParseQueryString(HttpUtility.UrlDecode(Request.QueryString.ToString()));

                newAccName = nvc["accname"]; //获取到了账套的名字 
                newAccNum = nvc["accnum"]; //获取到了账套的编号
                dir = Request.QueryString["dsname"];


                //===3.2d==账套信息= 起始的间隔
                cloudUser.Value = Request.QueryString["userName"];
                cloudPw.Value = Request.QueryString["code"];
                cloudid.Value = Request.QueryString["cloudid"];
                //   ===3.2d==账套信息 结束间隔=

                //因为账套编号一般都小于三位，虽然可以大于3位，但是大于三位的处理，同012005有关系
                accName.Text = newAccNum.PadLeft(3, '0') + " " + newAccName; //显示当前要升级的账套

                // In direct mode the direct option is checked, the restore browse button is
                // disabled, and backup before upgrade is enabled and ticked by default.
                directRadio.Checked = true;
                selectRestorePath.Enabled = false;
                cbNeedBackupAccount.Disabled = false;
                cbNeedBackupAccount.Checked = true;
                txtBackupPath.Text = GetDefaultBackupPath(newAccNum);
                divBackupAccountPath.Visible = true;

            }
            else
            {
                // Without dsname no account is chosen, so the page falls back to the same
                // restore-only state as isUpdate=false, but it still goes on to localize the
                // captions.
                directRadio.Disabled = true;
                accName.Text = string.Empty;
                restoreRadio.Checked = true;
                cbNeedBackupAccount.Disabled = true;
                divBackupAccountPath.Visible = false;
            }


            //初始化页面数据
            directRadioTxt.Text = GetGlobalResourceObject("SysManage", "DirectUpgradeTip").ToString(); //直接升级(必须选中升级账套)
            //备份路径控件在js中实现
            accText.Text = GetGlobalResourceObject("SysManage", "CurrentUpgradeAccTip").ToString(); //升级账套为：


            restoreRadioTxt.Text = GetGlobalResourceObject("SysManage", "SelectBackupFileToUpgrade").ToString(); //选择备份文件升级
            selectRestorePath.Text = GetGlobalResourceObject("SysManage", "SelectPath").ToString(); //浏览
            tips0.Text = GetGlobalResourceObject("SysManage", "Attention").ToString(); //注意:
            tips1.Text = GetGlobalResourceObject("SysManage", "OnlySelectFileInServer").ToString();//只能选择服务器的备份文件
            tips2.Text = GetGlobalResourceObject("SysManage", "SeeHelpFile").ToString(); //请参见升级影响帮助文档
            confirm.Text = GetGlobalResourceObject("SysManage", "UpgradeNow").ToString(); //升级
            cancel.Text = GetGlobalResourceObject("SysManage", "Cancel").ToString(); //取消
        }

        /// <summary>
        /// 是否有锁
        /// </summary>
        /// <returns>锁是否插紧</returns>
        [AjaxMethod]
        public bool IsHasDog()
        {
            // The lock check depends on the product's version type. That type is read from build
            // info and passed to the lock wrapper, and the wrapper's answer is returned as is.
            IBuildInfo buildInfo = ServiceFactory.getService<IBuildInfo>();
            Ufida.T.SM.Login.Interface.IDogWrapper dogWrap = ServiceFactory.getService<Ufida.T.SM.Login.Interface.IDogWrapper>();
            Ufida.T.EAP.DataStruct.Context.VersionTypeEnum versionType = buildInfo.GetProductBuildInfo().VersionType;
            if (dogWrap.IsHasDog(versionType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否是openoss一体机
        /// </summary>
        /// <returns></returns>
        [AjaxMethod]
        public object IsOpenOss()
        {
            // Passes an empty string to CheckCloudBak and returns its result unchanged, as an
            // object, to the client.
            var account = ServiceFactory.getService<Ufida.T.EAP.CommonInterface.SystemManagement.IAccount>();

            //判断是否表结构有对应的字段，sql server select * from SYS.COLUMNS where name='IsShowBackup' 
            //判断是否有云备份数据源存在 @"select *from ssm_ds_source where IsCloudBackUpDSource='1'";
            return account.CheckCloudBak(string.Empty);
        }



        /// <summary>
        ///  客户端云平台登陆接口
        /// </summary>
        /// <returns></returns>
        [AjaxMethod]
        public object AppStoreLogin()
        {
            // Returns whatever GetSDKParamAdmin yields, unconverted, for client script to use.
            var appStore = ServiceFactory.getService<Ufida.T.EAP.AppStore.Interface.IAppStoreService>();
            return appStore.GetSDKParamAdmin();
        }
    }
}
