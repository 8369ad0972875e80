using System;
using System.Collections.Generic;
using System.Web.UI;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.UIP.Base.ExceptionHandler;

namespace Ufida.T.TUFO.FormReport.UIP
{
    /// <summary>
    /// 报表中心页面基类: the signed-in user, the operation and subsystem the page was opened for
    /// (OperatorType and SubSysId of the address), the FormReport resource texts and the
    /// Templates folder the report files are built in.
    /// </summary>
    public abstract class FormReportControlerBase : Page
    {
        private OperatorType? operatorType;
        private ReportSubSysDTO? subSys;

        /// <summary>
        /// The name of the address's value that holds the operation (OperatorType).
        /// </summary>
        protected const string OperateTypeParaName = "OperatorType";

        /// <summary>
        /// 临时文件目录: Templates under the site root.
        /// </summary>
        protected string templeFileRoot = System.Web.HttpContext.Current == null
            ? string.Empty : System.IO.Path.Combine(System.Web.HttpContext.Current.Request.MapPath("~"), "Templates");

        /// <summary>
        /// 初始化页面
        /// </summary>
        protected abstract void InitForm();

        /// <summary>
        /// The text of a key of the FormReport resource.
        /// </summary>
        public string GetResourceName(string key)
        {
            return ResourceHelper.GetResourceValue("FormReport", key);
        }

        /// <summary>
        /// 当前登录用户; null without a session.
        /// </summary>
        protected UserInfo CurrentUser
        {
            get { return TPContext.Current.User; }
        }

        /// <summary>
        /// 当前操作: the OperatorType of the address (any letter case); Template when it names none.
        /// </summary>
        protected OperatorType CurrentOperatorType
        {
            get
            {
                if (operatorType == null)
                {
                    OperatorType value;
                    operatorType = Enum.TryParse(HttpGetter.GetString("OperatorType"), true, out value) ? value : OperatorType.Template;
                }
                return operatorType.Value;
            }
            set { operatorType = value; }
        }

        /// <summary>
        /// 当前子系统: the SubSysId of the address (any letter case); REPORTSUBSYS when it names none.
        /// </summary>
        protected ReportSubSysDTO CurrentSubSys
        {
            get
            {
                if (subSys == null)
                {
                    ReportSubSysDTO value;
                    subSys = Enum.TryParse(HttpGetter.GetString("SubSysId"), true, out value) ? value : ReportSubSysDTO.REPORTSUBSYS;
                }
                return subSys.Value;
            }
            set { subSys = value; }
        }

        /// <summary>
        /// 切换子系统: to the subsystem of the text (any letter case); a text that names none leaves it.
        /// </summary>
        protected void SetSubSys(string subSysId)
        {
            ReportSubSysDTO value;
            if (Enum.TryParse(subSysId, true, out value))
            {
                CurrentSubSys = value;
            }
        }

        /// <summary>
        /// 校验公式: what is wrong with the formula, empty when it is well formed: its quotes and
        /// brackets closed, each operator between operands, and its function calls read by the
        /// formula engine.
        /// </summary>
        protected string VeryFormula(string formulaText)
        {
            string formula = (formulaText ?? string.Empty).Trim();
            if (formula.Length == 0)
            {
                return "公式不能为空！";
            }
            int depth = 0;
            bool quoted = false;
            bool operand = false;
            foreach (char c in formula)
            {
                if (c == '"')
                {
                    quoted = !quoted;
                    operand = true;
                }
                else if (quoted || char.IsWhiteSpace(c))
                {
                    continue;
                }
                else if (c == '(')
                {
                    depth++;
                    operand = false;
                }
                else if (c == ')')
                {
                    if (--depth < 0)
                    {
                        return "公式错误：括号不匹配！";
                    }
                    operand = true;
                }
                else if ("*/,".IndexOf(c) >= 0 || ("+-".IndexOf(c) >= 0 && operand))
                {
                    if (!operand)
                    {
                        return "公式错误：运算符“" + c + "”缺少运算对象！";
                    }
                    operand = false;
                }
                else if ("+-".IndexOf(c) < 0)
                {
                    operand = true;
                }
            }
            if (quoted)
            {
                return "公式错误：引号不匹配！";
            }
            if (depth != 0)
            {
                return "公式错误：括号不匹配！";
            }
            if (!operand)
            {
                return "公式错误：公式不完整！";
            }
            try
            {
                IReportFormulaEngine engine = ServiceFactory.getService() as IReportFormulaEngine;
                engine.AnalyseFormula(formula);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// 会话失效处理: the session exception's handler shows its message on the page.
        /// </summary>
        protected void HandleException()
        {
            ExceptionHandlerFactory.GetExceptionHandler(new SessionException()).Handle(this.Page);
        }

        /// <summary>
        /// 取界面上的关键字值: each keyword of the account that the request carries a value for is
        /// set in the list (added for the id when the list lacks it); a keyword the request lacks
        /// is added with an empty value.
        /// </summary>
        protected void SetKeyList(List<ReportKeyWordsDataDTO> keyList, string id)
        {
            IKeyWords keyWordsService = ServiceFactory.getService() as IKeyWords;
            foreach (ReportKeyWordsDTO key in keyWordsService.GetAllKeyWords())
            {
                SetKeyValue(keyList, id, key.KeyName);
            }
        }

        /// <summary>
        /// 取界面上模板关键字的值: as SetKeyList, for the keywords of the template.
        /// </summary>
        protected void SetKeyListByTemplateID(List<ReportKeyWordsDataDTO> keyList, string templateId)
        {
            IKeyWords keyWordsService = ServiceFactory.getService() as IKeyWords;
            foreach (ReportKeyWordsDataDTO key in keyWordsService.GetTemplateKeyWords(templateId))
            {
                SetKeyValue(keyList, templateId, key.KeyName);
            }
        }

        /// <summary>
        /// The keyword's value as the address gives it: a new entry of the list, or the value of
        /// the entry there when the address gives one.
        /// </summary>
        private static void SetKeyValue(List<ReportKeyWordsDataDTO> keyList, string id, string keyName)
        {
            string value = HttpGetter.GetString(keyName);
            ReportKeyWordsDataDTO data = keyList.Find(k => string.Equals(k.KeyName, keyName, StringComparison.OrdinalIgnoreCase));
            if (data == null)
            {
                keyList.Add(new ReportKeyWordsDataDTO { ID = id, KeyName = keyName, KeyValue = value, KeyDataType = ReportKeyWordsDataTypeDTO.String });
            }
            else if (value.Length > 0)
            {
                data.KeyValue = value;
            }
        }
    }
}
