using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using AjaxPro;
using Ufida.T.BAP.Web.Base.AjaxAction;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.AccountOption.Interface;

namespace Ufida.T.BAP.Web.Base
{
    /// <summary>
    /// The base of the controllers that drive the generic pages (cards, lists, searches, associate
    /// queries): the scripts and client events the page gets, the request and user it serves, the
    /// states of its functions (toolbar buttons) and the Ajax actions the page posts (Load, Save,
    /// Enabled, ...). A controller is an AjaxPro class: its [AjaxMethod]s are called at
    /// ajaxpro/(full name),(assembly).ashx, each call on a new instance.
    /// </summary>
    public abstract class ControllerBase : IController
    {
        private readonly List<string> jsFiles = new List<string>();
        private readonly List<string> jsRender = new List<string>();
        private FunctionStates uiFunction = new FunctionStates();

        protected ControllerContext Context { get; private set; }

        /// <summary>
        /// The scripts the page loads, in the order added, relative to the site root.
        /// </summary>
        public IList<string> JsFiles
        {
            get { return jsFiles; }
        }

        /// <summary>
        /// Script statements the page runs once it is loaded.
        /// </summary>
        protected List<string> JsRender
        {
            get { return jsRender; }
        }

        /// <summary>
        /// The states set for the page's functions.
        /// </summary>
        protected FunctionStates UiFunction
        {
            get { return uiFunction; }
            set { uiFunction = value; }
        }

        /// <summary>
        /// The Ajax action being run (Load, Save, Enabled, ...).
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// The tip the page shows when the action is done.
        /// </summary>
        protected string ActionFinishTip { get; set; }

        protected AjaxActionContext AjaxActionContext { get; private set; }

        protected HttpRequest Request
        {
            get { return HttpContext.Current.Request; }
        }

        protected string RawUrl
        {
            get { return HttpContext.Current == null ? string.Empty : Request.RawUrl; }
        }

        protected UserInfo UserInfo
        {
            get { return TPContext.Current.User; }
        }

        protected IAccountOptionService AccountOptionService
        {
            get { return ServiceFactory.getService() as IAccountOptionService; }
        }

        /// <summary>
        /// The business (menu) code of the page: its mId.
        /// </summary>
        protected string BusinessCode
        {
            get { return GetQueryString("mId"); }
        }

        /// <summary>
        /// The title of the page the controller drives.
        /// </summary>
        protected virtual string PageTitle
        {
            get { return Context == null || Context.View == null ? string.Empty : Context.View.Title; }
        }

        /// <summary>
        /// The value of the request's query string; null when it has none.
        /// </summary>
        protected string GetQueryString(string name)
        {
            return HttpContext.Current == null ? null : Request.QueryString[name];
        }

        protected object GetGlobalResourceObject(string classKey, string resourceKey)
        {
            return HttpContext.GetGlobalResourceObject(classKey, resourceKey);
        }

        protected virtual void Init(ControllerContext context)
        {
            Context = context;
        }

        protected virtual void InitControl()
        {
        }

        /// <summary>
        /// Adds the page's scripts with AddJsFile.
        /// </summary>
        protected virtual void ImportJsFile()
        {
        }

        protected void AddJsFile(string path)
        {
            if (!jsFiles.Contains(path))
            {
                jsFiles.Add(path);
            }
        }

        /// <summary>
        /// Sets the initial states of the page's functions.
        /// </summary>
        protected virtual void InitFunction()
        {
        }

        protected void SetFunctionState(string functionNames, FunctionState state)
        {
            UiFunction.SetFunction(functionNames, state);
        }

        /// <summary>
        /// Names the script handlers of the page's client events.
        /// </summary>
        protected virtual void RegisterClientEvent()
        {
        }

        /// <summary>
        /// Puts the controller's AjaxPro proxy on the page.
        /// </summary>
        protected virtual void RegisterAjaxMethod()
        {
            Utility.RegisterTypeForAjax(GetType());
        }

        /// <summary>
        /// The parameters the page's script object is created with.
        /// </summary>
        protected virtual void SetRegisterClientObjectParam(Dictionary<string, string> param)
        {
        }

        protected virtual void BeforeProcessEnd()
        {
        }

        /// <summary>
        /// Sets the page of the context up: the controller's scripts and AjaxPro proxy, then the
        /// script object named by the controller's [ClientObject], created under the page's view
        /// name with the client ids of the page's controls (by their keys) and the controller's
        /// client parameters, then the controller's script statements.
        /// </summary>
        public virtual void Process(ControllerContext context)
        {
            Init(context);
            ImportJsFile();
            InitControl();
            InitFunction();
            RegisterClientEvent();
            RegisterAjaxMethod();
            Dictionary<string, string> param = new Dictionary<string, string>();
            SetRegisterClientObjectParam(param);
            BeforeProcessEnd();

            Page page = context.View;
            foreach (string path in jsFiles)
            {
                page.ClientScript.RegisterClientScriptInclude(typeof(ControllerBase), path, page.ResolveUrl("~/" + path));
            }
            StringBuilder script = new StringBuilder();
            Attribute.ClientObjectAttribute clientObject = null;
            for (System.Type type = GetType(); clientObject == null && type != null; type = type.BaseType)
            {
                clientObject = System.Attribute.GetCustomAttribute(type, typeof(Attribute.ClientObjectAttribute), false) as Attribute.ClientObjectAttribute;
            }
            if (clientObject != null)
            {
                Dictionary<string, string> controls = new Dictionary<string, string>();
                if (context.Controls != null)
                {
                    foreach (KeyValuePair<string, Control> control in context.Controls)
                    {
                        if (control.Value != null)
                        {
                            controls[control.Key] = control.Value.ClientID;
                        }
                    }
                }
                script.AppendFormat("window.{0} = new {1}({2}, {3});\n", context.ViewName, clientObject.Name,
                    Newtonsoft.Json.JsonConvert.SerializeObject(controls), Newtonsoft.Json.JsonConvert.SerializeObject(param));
            }
            foreach (string statement in jsRender)
            {
                script.AppendLine(statement);
            }
            page.ClientScript.RegisterStartupScript(typeof(ControllerBase), "controller", script.ToString(), true);
        }

        /// <summary>
        /// Runs an Ajax action the page posts (the action's name and its values) and answers with
        /// its data, script and tip.
        /// </summary>
        [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
        public virtual ResponseData ExecuteAjaxActionInternal(string action, Dictionary<string, object> data)
        {
            Action = action;
            AjaxActionContext = new AjaxActionContext(data) { Controller = this };
            InitAjaxProcess(AjaxActionContext.RequestData);
            ExecuteAjaxAction(AjaxActionContext);
            if (!string.IsNullOrEmpty(ActionFinishTip))
            {
                AjaxActionContext.ResponseData.Tip = ActionFinishTip;
            }
            return AjaxActionContext.ResponseData;
        }

        /// <summary>
        /// Takes the posted values in before the action runs.
        /// </summary>
        protected virtual void InitAjaxProcess(Dictionary<string, object> data)
        {
        }

        /// <summary>
        /// Runs the controller's [AjaxAction] method of the action's name (with or without the
        /// "Action" ending); an action without one does nothing.
        /// </summary>
        protected virtual void ExecuteAjaxAction(AjaxActionContext ctx)
        {
            foreach (System.Reflection.MethodInfo method in GetType().GetMethods())
            {
                if ((method.Name == Action || method.Name == Action + "Action") && method.IsDefined(typeof(AjaxActionAttribute), true))
                {
                    try
                    {
                        method.Invoke(this, new object[] { ctx });
                    }
                    catch (System.Reflection.TargetInvocationException e)
                    {
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                    return;
                }
            }
        }
    }
}
