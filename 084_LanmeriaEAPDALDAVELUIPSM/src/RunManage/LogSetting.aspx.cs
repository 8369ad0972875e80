/*
 * Builds and drives a settings page for operation-log retention: how many days to keep logs,
 * whether old entries are cleared or backed up, and where backups go. The constructor creates the
 * controls and gets the log service. Page_PreLoad attaches the controls and fills their texts from
 * resources. Page_Load checks the session, loads stored values on the first request and hides
 * cleanup options for the cloud deployment. Saving happens through the SaveLogSetting AJAX method,
 * which writes the parameters, adds an audit log entry and can start the log processing task.
 * SetRadioControlStatus keeps the backup-path controls in step with the chosen clear mode, both
 * after loading and when the radio selection changes.
 */
using System;
using System.IO;
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.DALDAVEL.Base;
using Lanmeria.EAP.DALDAVEL.Base.Contexts;
using Lanmeria.EAP.DALDAVEL.Base.Results;
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using Ufida.T.SM.CommonInterface;
using AjaxPro;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.CommonDTO;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Query.DTO;
using Ufida.T.EAP.UIP.Base;
using Ufida.T.SM.Interface;
using Ufida.T.SM.Tools;
using Ufida.T.UIP.Base.ExceptionHandler;
using Ufida.T.EAP.Query.Interface;
namespace Lanmeria.EAP.DALDAVEL.UIP.SM.RunManage
{
    /// <summary>
    /// LogSetting 的摘要说明
    /// </summary>
    [AjaxNamespace("LogSetting")]
    public class LogSetting : BasePage
    {
        /// <summary>
        /// 页面html
        /// </summary>
        #region 页面Web控件申明
        private readonly HtmlHead Head1;
        private readonly HtmlForm form1;
        private readonly HtmlGenericControl ProcessMethodCtrl;
        private readonly Label lab1;
        private readonly RequiredFieldValidator RequiredFieldValidator1;
        private readonly TextBox txtKeepDays;
        private readonly Label lab2;
        private readonly RadioButtonList radioProcessMethod;
        private readonly Label lab4;
        private readonly RequiredFieldValidator RequiredFieldValidator2;
        private readonly TextBox txtBakPath;
        private readonly Button btnSelectPath;
        private readonly CheckBox cbTakeEffectAfterSave;
        private readonly HtmlInputHidden HiddenChanged;
        private readonly Button btnCancel;
        #endregion

        /// <summary>
        /// 页面资源
        /// </summary>
        private string SaveSuccess;

        /// <summary>
        /// This single service instance is shared by InitControlValue and SaveLogSetting.
        /// </summary>
        private IOperationLogService logService;

        //日志保存天数默认为30天
        private const string _DefaultKeepDays = "30";

        /// <summary>
        /// Builds every control in code with the ID that Page_PreLoad and the page's script refer
        /// to. The keep-days box starts at the 30-day default before any stored value is loaded.
        /// </summary>
        public LogSetting()
        {
            Head1 = new HtmlHead {ID = "Head1"};
            form1 = new HtmlForm {ID = "form1"};
            ProcessMethodCtrl = new HtmlGenericControl("fieldset") {ID = "ProcessMethodCtrl"};
            lab1 = new Label {ID = "lab1"};
            RequiredFieldValidator1 = new RequiredFieldValidator {ID = "RequiredFieldValidator1"};
            txtKeepDays = new TextBox
            {
                Text = _DefaultKeepDays,
                Width = new Unit("50"),
                ID = "txtKeepDays",
                CssClass = "textbox_normal",
                MaxLength = 4,
                ToolTip = "整数4位"
            };
            lab2 = new Label {ID = "lab2", CssClass = "Label_Default"};
            // AutoPostBack makes a selection change post back, so the server can run
            // radioProcessMethod_SelectedIndexChanged and re-enable or disable the path controls.
            radioProcessMethod = new RadioButtonList {ID = "radioProcessMethod", AutoPostBack = true, MustRenderHtml = true};
            lab4 = new Label {ID = "lab4"};
            RequiredFieldValidator2 = new RequiredFieldValidator {ID = "RequiredFieldValidator2"};
            txtBakPath = new TextBox {ID = "txtBakPath", Width = new Unit("180"), ReadOnly = false};
            // The button's width reuses the same "30" constant as the default keep days.
            btnSelectPath = new Button
            {
                ID = "btnSelectPath",
                Width = new Unit(_DefaultKeepDays),
                Text = "...",
                CssClass = "btn_normal",
                OnClientClick = "OpenServerPath();return false;",
                UseSubmitBehavior = false
            };
            cbTakeEffectAfterSave = new CheckBox {ID = "cbTakeEffectAfterSave"};
            // The hidden flag starts as "false".
            HiddenChanged = new HtmlInputHidden { ID = "HiddenChanged", Value = "false" };
            btnCancel = new Button
            {
                ID = "btnCancel",
                CssClass = "btn_normal big",
                OnClientClick = "Cancel();return false;",
                AccessKey = "c"
            };
            SaveSuccess = "SaveSuccess";
            logService = (IOperationLogService)ServiceFactory.getService();
        }
        /// <summary>
        /// Attaches the controls and sets their resource texts. The radio items are added here, so
        /// the item indexes 0 and 1 used by InitControlValue and SetRadioControlStatus exist only
        /// after this runs.
        /// </summary>
        protected override void Page_PreLoad()
        {
            this.AddControls(Head1);
            this.AddControls(form1);
            this.AddControls(ProcessMethodCtrl);
            lab1.Text = this.GetGlobalResourceObject("SysManage", "SysManage2330");
            lab1.AddStyle("valign:middle;");
            this.AddControls(lab1);
            this.AddControls(RequiredFieldValidator1);
            txtKeepDays.AddStyle("ime-mode: disabled");
            this.AddControls(txtKeepDays);
            lab2.Text = this.GetGlobalResourceObject("SysManage", "SysManage2333");
            this.AddControls(lab2);
            var item = new ListItem
            {
                Text = this.GetGlobalResourceObject("SysManage", "SysManage2334")
            };
            // Only the first item, the clear option, gets the Changed() onclick script.
            item.Attributes.Add("onclick", "Changed();");
            radioProcessMethod.Items.Add(item);
            var isItem = new ListItem
            {
                Text = this.GetGlobalResourceObject("SysManage", "SysManage2335")
            };
            radioProcessMethod.Items.Add(isItem);
            radioProcessMethod.AddStyle("width:270px;");
            this.AddControls(radioProcessMethod);
            lab4.Text = this.GetGlobalResourceObject("SysManage", "SysManage2336");
            this.AddControls(lab4);
            this.AddControls(RequiredFieldValidator2);
            this.AddControls(txtBakPath);
            btnSelectPath.AddStyle("padding-top: 0px; position: relative;");
            this.AddControls(btnSelectPath);
            cbTakeEffectAfterSave.Text = this.GetGlobalResourceObject("SysManage", "SysManage2338");
            this.AddControls(cbTakeEffectAfterSave);
            this.AddControls(HiddenChanged);
            btnCancel.Text = this.GetGlobalResourceObject("Common", "CommonExit");
            btnCancel.ToolTip = this.GetGlobalResourceObject("Common", "CommonExitTip");
            this.AddControls(btnCancel);
        }
        //Ajax皮肤支持
        /// <summary>
        /// 皮肤文件路径
        /// </summary>
        protected string pSkinPath = "ufida";
        /// <summary>
        /// Sends the current pSkinPath as a text replacement for the element with id "pSkinPath".
        /// That is the session skin when Page_Load found one, and "ufida" otherwise.
        /// </summary>
        protected override void Page_LoadComplete(PageLoadContext context)
        {
            context.AddResults(new ReplaceTextResult
            {
                Id = "pSkinPath",
                Text = pSkinPath
            });
            base.Page_LoadComplete(context);
        }
       
       
        /// <summary>
        /// 页册加载
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                string[] jsfileName = new string[] { "SysManage"};
                // Registers the "SysManage" script resource for the client code.
                ResourceHelper_DALDAVEL.RegisterJSResource((Page)this, jsfileName);
                //Ajax皮肤支持
                if (!TPContext.Current.User.IsLogin)
                {
                    //session过期的处理
                    throw new SessionException();
                }
    
                // A skin stored in the session overrides the default skin path.
                if (TPContext.Current.Session["Skin"] != null)
                {
                    pSkinPath = TPContext.Current.Session["Skin"].ToString();
                }
                if (!TPContext.Current.User.IsLogin)
                {
                    //session过期的处理
                    throw new SessionException();
                }
                // The save-success text is read on every request, postbacks included.
                ReadResources();
                // Stored values are loaded only on the first request, so a postback keeps what the
                // user has typed or selected.
                if (!Page.IsPostBack)
                {
                    InitControlValue();
                    txtBakPath.Attributes.Add("onmouseover", "this.title=this.value;");
                }
                // The keypress script blocks every key outside 0 to 9, and also blocks a 0 typed
                // into an empty box. Typing "0" first is rejected, while "10" can be typed.
                txtKeepDays.Attributes.Add("onKeypress", "if ((this.value.length ==0 && event.keyCode==48) || (event.keyCode < 48 || event.keyCode > 57)) event.returnValue = false;");

                // In the cloud deployment the clear-mode fieldset and the apply-now checkbox are
                // hidden. Every other deployment shows the checkbox.
                if (GetDeplymentType() == TPDeployment.DeploymentType.LANMERIACLOUD)
                {
                    ProcessMethodCtrl.Style["display"] = "none";
                    cbTakeEffectAfterSave.Visible = false;
                }
                else
                {//其他环境都显示生效选项
                    cbTakeEffectAfterSave.Visible = true;
                }
                Page.Header.Title = ResourceHelper.GetResourceValue("Common", "CommonSetting");
                // A separate BasePage instance registers the control CSS on this page.
                BasePage bp = new BasePage();
                bp.RegCtlCss(this);
                AjaxPro.Utility_DALDAVEL.RegisterTypeForAjaxNonDefaultScript(typeof(LogSetting));
            }
            catch (Exception ex)
            {
                ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
            }
        }
        /// <summary>
        /// 获取部署方式
        /// </summary>
        /// <returns></returns>
        public TPDeployment.DeploymentType GetDeplymentType()
        {
            // Both Page_Load and SaveLogSetting ask the runtime service for the deployment type,
            // so each call returns the current value.
            return (ServiceFactory.getService() as ISystemRunTime).GetDeploymentType();
        }
        /// <summary>
        /// 读取页面资源
        /// </summary>
        private void ReadResources()
        {
            SaveSuccess = this.GetGlobalResourceObject("Account", "SaveSuccess").ToString();
        }

        /// <summary>
        /// 初始化日志设置控件
        /// </summary>
        private void InitControlValue()
        {
            try
            {
                // A null result means nothing has been saved yet. In that case the defaults below
                // are used and the backup path comes from the service.
                OperationLogBakParaInf para = logService.GetLogParaInf();
                if (para != null)
                {
                    txtKeepDays.Text = para.KeepDays;

                    txtBakPath.Text = para.BakPath;

                    // The stored mode selects item 0 for clearing or item 1 for backing up. Any
                    // other mode leaves both unselected.
                    if (ClearMode.CLEARDATA == para.ClearMode)
                    {
                        radioProcessMethod.Items[0].Selected = true;
                    }
                    if(para.ClearMode == ClearMode.BAKDATA)
                    {
                        radioProcessMethod.Items[1].Selected = true;
                    }
                }
                else
                {//未设置时为部分默认值
                    txtKeepDays.Text = _DefaultKeepDays;
                    // With no stored settings, item 1 (backup) is preselected.
                    radioProcessMethod.Items[1].Selected = true;
                    //设置备份路径
                    string logPath = logService.GetLogBakPath();
                    txtBakPath.Text = logPath;
                }
                // Runs after the radio selection is set so the path controls match it. With no
                // selection, SelectedIndex is -1 and the controls stay enabled.
                SetRadioControlStatus();
            }
            catch (Exception e)
            {
                // A load failure is shown to the user as a script alert with the exception
                // message, and the page still renders.
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "error", "alert('" + e.Message + "');", true);
            }
        }

        /// <summary>
        /// 保存日志保存参数
        /// </summary>
        /// <param name="bakPath">备份路径</param>
        /// <param name="keepDays">保存几天的日志</param>
        /// <param name="clearMode">清除方式</param>
        /// <param name="takeEffectAfterSave">保存后即时生效</param>
        /// <returns></returns>
        [AjaxMethod]
        public string SaveLogSetting(string bakPath, int keepDays, string clearMode, bool takeEffectAfterSave)
        {
            OperationLogBakParaInf para = new OperationLogBakParaInf();

            // Trim assumes bakPath is not null, since a null argument would throw here.
            para.BakPath = bakPath.Trim();
            //需求修改：保存天数可以设置为0.
            para.KeepDays = keepDays.ToString().Trim();
            // This clamp runs after KeepDays has been copied into para, so it does not change what
            // is saved.
            keepDays = keepDays < 1 ? 7 : keepDays;
            // clearMode must match a ClearMode name such as "CLEARDATA" or "BAKDATA". A bad name
            // throws before the try block and is not turned into "false".
            para.ClearMode = (ClearMode)Enum.Parse(typeof(ClearMode), clearMode);
            if (GetDeplymentType() == TPDeployment.DeploymentType.LANMERIACLOUD)
            {//cloud只清除
                // The cloud deployment always saves the clear mode with an empty path, and the
                // next step turns that empty path into a single space.
                para.ClearMode = ClearMode.CLEARDATA;
                para.BakPath = string.Empty;
            }

            // Any empty path, whether from the client or forced by the cloud branch, is saved as
            // one space instead.
            if (string.IsNullOrEmpty(para.BakPath))
            {
                //防止Item不能删除，请勿将此两句注释掉
                para.BakPath = " ";
            }
            try
            {
                logService.SaveLogParaInf(para);
              
                // An audit entry is written only after the save succeeds. The message text comes
                // from the SysManage resources.
                logService.AddLog(BringType.PLATFORM, "SYS", "SYS0203",
                                        ResourceHelper.GetResourceValue("SysManage", "SysManage2339"), Status.SUCCESS, "", "");
                if (takeEffectAfterSave)
                {
                    // The processing task starts only when the client asks for it, and only after
                    // the settings and the audit entry are written.
                    logService.StartRunLogProcessTask();
                }
                return "true";
            }
            catch (Exception)
            {
                // Any failure in saving, logging or starting the task returns "false", even if the
                // parameters were already written.
                return "false";
            }
            
        }
        /// <summary>
        /// 检查用户输入
        /// </summary>
        /// <returns></returns>
        private bool CheckUserInput()
        {
            // Single quotes are removed before the path is checked. An empty result passes, an
            // existing directory passes, and any other path passes only if it can be created.
            string bakPath = txtBakPath.Text.Trim().Replace("'", "");
            if (string.IsNullOrEmpty(bakPath))
            {//备份文件为空 直接通过
                return true;
            }
            if (Directory.Exists(bakPath))
            {
                return true;
            }
            try
            {
                Directory.CreateDirectory(bakPath);
            }
            catch
            {
                // Any exception while creating the directory counts as invalid input.
                return false;
            }
            return true;
        }

        protected void radioProcessMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on the postback that AutoPostBack triggers, so the path controls follow the new
            // selection.
            SetRadioControlStatus();
        }

        /// <summary>
        /// 根据radio按钮所选择的值来设定控件的状态
        /// </summary>
        private void SetRadioControlStatus()
        {
            //如果选择的是，清除日志，则应将日志备份路径的输入框设置为disable，且控件值置空，使校验不通过。
            if (radioProcessMethod.SelectedIndex == 0)
            {
                // With the clear option chosen, the path box, browse button and path validator are
                // switched off. The validator is hidden so an empty path does not stop the form.
                txtBakPath.Enabled = false;
                btnSelectPath.Enabled = false;
                btnSelectPath.CssClass = "btn_disabled_50";
                RequiredFieldValidator2.Visible = false;
            }
            //否则，将控件的disable状态取消，且路径控件中为上次选择的路径，打开选择路径时，路径初始值也为上次选择的路径。
            else
            {
                // Any other index, including -1 when nothing is selected, enables the path
                // controls and shows the validator.
                txtBakPath.Enabled = true;
                btnSelectPath.Enabled = true;
                btnSelectPath.CssClass = "btn_normal";
                RequiredFieldValidator2.Visible = true;
            }
        }
    }
}
