/*
 * Converts one voucher object into another by following a rule set picked by its code.
 * TranslateVoucher loads that rule set and the source and target structures, then cuts the target
 * structure down to the nodes that rules target. It walks that tree into a flat, ordered list of
 * expression texts, repeating list rules once per source row. Those texts then run one after
 * another in the shared expression engine. They call back into a TranslateRuntime that reads
 * source members and writes target members. The runtime and this class share the row indexes and
 * the variable dictionary, and both are replaced at the start of each translation.
 */
using Lanmeria.TP.EAP.ExpressionEngine.DTO;
using Lanmeria.TP.EAP.ExpressionEngine.Interface;
using Lanmeria.TP.EAP.Translate.DTO;
using Lanmeria.TP.EAP.Translate.Service.Entitys;
using Lanmeria.TP.EAP.Translate.Service.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.ExpFramework;
using Ufida.T.EAP.Logging;

namespace Lanmeria.TP.EAP.Translate.Service
{
    /// <summary>
    /// Keeps per-call state in fields (process info, plan list, runtime indexes), and each
    /// TranslateVoucher call overwrites that state before building a new plan.
    /// </summary>
    public class DataTranslateEngine : Interface.IDataTranslateEngine
    {
        /// <summary>
        /// 日志
        /// </summary>
        private ILog log = LogManager.GetLogger("DataTranslateEngine");
        /// <summary>
        /// 表达式引擎
        /// </summary>
        private IExpressionEngine _expressionEngine = ServiceFactory.getService() as IExpressionEngine;
        /// <summary>
        /// 执行信息集合
        /// </summary>
        private List<RunExpInfo> _runExpInfoList = new List<RunExpInfo>();
        /// <summary>
        /// 转换执行时信息
        /// </summary>
        private TranslateRuntime _runtime;
        /// <summary>
        /// 单据转换服务
        /// </summary>
        private DataTranslateService _dataTranService = new DataTranslateService();
        /// <summary>
        /// 作业单信息
        /// </summary>
        private ProcessInfo _processInfo;
        /// <summary>
        /// 存储函数名称字典
        /// 系统定义的函数名和函数实际名称的映射
        /// </summary>
        private Dictionary<string, string> _dicFunctionName = new Dictionary<string, string>()
        {
            {EntityType.BOOL,TranslatePreKey.RuntimeKey+".GetBoolMember(\"%memberPath%\")"},
            {EntityType.DATE,TranslatePreKey.RuntimeKey+".GetDateMember(\"%memberPath%\")"},
            {EntityType.DATETIME,TranslatePreKey.RuntimeKey+".GetDateTimeMember(\"%memberPath%\")"},
            {EntityType.DECIMAL,TranslatePreKey.RuntimeKey+".GetDecimalMember(\"%memberPath%\")"},
            {EntityType.DTOCOLLECTION,TranslatePreKey.RuntimeKey+".GetDTOCollectionMember(\"%memberPath%\")"},
            {EntityType.ENUM,TranslatePreKey.RuntimeKey+".GetEnumMember(\"%memberPath%\")"},
            {EntityType.INT,TranslatePreKey.RuntimeKey+".GetIntMember(\"%memberPath%\")"},
            {EntityType.ID,TranslatePreKey.RuntimeKey+".GetIntMember(\"%memberPath%\")"},
            {EntityType.STRING,TranslatePreKey.RuntimeKey+".GetStringMember(\"%memberPath%\")"},
            {EntityType.DTO,TranslatePreKey.RuntimeKey+".GetDtoMember(\"%memberPath%\")"},
            {EntityType.Double,TranslatePreKey.RuntimeKey+".GetDoubleMember(\"%memberPath%\")"},
            {EntityType.Byte,TranslatePreKey.RuntimeKey+".GetByteMember(\"%memberPath%\")"},

        };
        /// <summary>
        /// 用于转换过程中产生的对象(主要是DTOCollection)的代理
        /// 用于建立新的对象或对存在的列表追加对象(比如，一个DTOCollection，追加一个新的DTO)
        /// 内部在为目标对象中不存在的对象赋值时做了检查。
        /// 如果不存在则通过此代理创建
        /// </summary>
        private Interface.CreateObjectDelegate _createObjectDelegate;

        /// <summary>
        /// Gives the runtime a reference to this engine so that SetMember can create missing
        /// members through CreateMemberIfNotExist. Also registers the runtime's GetExpType as the
        /// engine's OnGetExp callback, so type questions about paths are answered from the voucher
        /// structures.
        /// </summary>
        public DataTranslateEngine()
        {
            _runtime = new TranslateRuntime(TranslatePreKey.RuntimeKey, this);
            _expressionEngine.Delegates().OnGetExp = new GetExpDelegate(_runtime.GetExpType);
        }

        private string LogString(string logString)
        {
            // The null-conditional reads leave the rule code and voucher names empty when logging
            // happens before InitProcessInfo has loaded _processInfo.
            return "【规则编码:" + _processInfo?.Code + ",源单:" + _processInfo?.SourceVoucher + ",目标单:" + _processInfo?.TargetVoucher + "】" + logString;
        }

        #region 表达式插件入口
        /// <summary>
        /// 设置函数名指定的函数委托
        /// </summary>
        /// <param name="funName"></param>
        /// <param name="funDelegate"></param>
        public void SetFunction(string funName, Delegate funDelegate)
        {
            _expressionEngine.SetFunction(funName, funDelegate);
        }
        /// <summary>
        /// 设置一个变量
        /// </summary>
        /// <param name="varName"></param>
        /// <param name="varObject"></param>
        public void SetVar(string varName, object varObject)
        {
            // Any name for which PreKeyDesc returns text is reserved and makes this throw; every
            // other name is passed straight to the engine.
            if (!string.IsNullOrEmpty(TranslatePreKey.PreKeyDesc(varName)))
            {
                throw new Exception(varName + "为预留关键字不能使用");
            }
            _expressionEngine.SetVar(varName, varObject);
        }
        /// <summary>
        /// 设置创建目标对象的代理，通过此代理返回目标对象。
        /// </summary>
        /// <param name="createDelegate"></param>
        public void SetCreateObjDelegate(Interface.CreateObjectDelegate createDelegate)
        {
            // CreateMemberIfNotExist asks this delegate first for each missing member or list
            // item, and falls back to built-in creation when the delegate is absent or returns
            // null.
            _createObjectDelegate = createDelegate;
        }
        #endregion

        public void TranslateVoucher(string translateRuleCode, Ufida.T.EAP.Domains.DTO oriVoucher, Ufida.T.EAP.Domains.DTO targetVoucher)
        {
            // The plan and the indexes are reset on every call. The new RuntimeIndexs object is
            // the one put into the engine under IndexKey below, so the run-time idxs entries and
            // the runtime's own lookups work on the same object.
            _runExpInfoList.Clear();
            _runtime.Indexs = new RuntimeIndexs();

            try
            {
                // These checks throw inside the try, so their messages also reach the caller with
                // the outer "单据转换错:" prefix.
                if (string.IsNullOrEmpty(translateRuleCode))
                {
                    throw new Exception("转换规则编码不能空");
                }
                if (oriVoucher == null)
                {
                    throw new Exception("源单据未指定,不能进行转换。");
                }
                if (targetVoucher == null)
                {
                    throw new Exception("目标单据未指定,不能进行转换");
                }

                log.Warn(LogString("开始转换单据"));

                //设置源单据和目标单据到表达式引擎中，以及设置索引
                _expressionEngine.SetVar(TranslatePreKey.SrcKey, oriVoucher);
                // Once these variables are set, expression text can reach both vouchers, the
                // indexes and the runtime under their reserved keys; every generated getter and
                // SetMember call goes through the runtime key.
                _expressionEngine.SetVar(TranslatePreKey.DesKey, targetVoucher);
                _expressionEngine.SetVar(TranslatePreKey.IndexKey, _runtime.Indexs);
                _expressionEngine.SetVar(TranslatePreKey.RuntimeKey, _runtime);

                //备用字典
                _runtime.VarInfoDic = new Dictionary<string, RunVarInfo>()
                {
                    {TranslatePreKey.SrcKey,new RunVarInfo(){ Value=oriVoucher,VarName=TranslatePreKey.SrcKey}},
                    {TranslatePreKey.DesKey,new RunVarInfo(){ Value=targetVoucher,VarName=TranslatePreKey.DesKey}}
                };

                //初始化作业信息，就是将规则编码指定的作业信息对象拿出来
                InitProcessInfo(translateRuleCode);

                // 初始化单据结构信息
                // 已经处理了相关的结构定义信息，目标单据的相关关系如索引等
                EntityStruInfo entityStruInfo = InitEntityStruInfo();

                //已经处理完了结构信息，将其转换成表达式执行信息
                ToRunExpList(entityStruInfo);

                // Runs the plan strictly in order. DefineVar entries only bind a variable, and
                // every other entry is executed as expression text, which calls the runtime's
                // getters and SetMember. VarInfoDic must already hold both vouchers and their
                // structures, because the runtime resolves every path root through it.
                foreach (RunExpInfo info in _runExpInfoList)
                {
                    try
                    {
                        if (info.RunType == RunExpType.DefineVar) {
                            _expressionEngine.SetVar(info.VarName, info.VarValue);
                        }
                        else {
                            _expressionEngine.ExecExpression(info.ExpressionText);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure inside a method called by reflection arrives wrapped in
                        // TargetInvocationException, so its inner message is reported instead. The
                        // message shows the entry's readable ExpressionDesc rather than the
                        // generated text.
                        string excpMsg = ex.Message;
                        if (ex is System.Reflection.TargetInvocationException)
                        {
                            if (ex.InnerException != null)
                            {
                                excpMsg = ex.InnerException.Message;
                            }
                        }

                        var msg = "计算表达试出错：" + excpMsg + "\r\n表达式：" + info.ExpressionDesc;
                        log.Error(LogString(msg));
                        // The first failing entry stops the translation; whatever earlier entries
                        // already wrote into the target voucher stays there, since nothing here
                        // undoes it.
                        throw new Exception(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(LogString(ex.Message));
                // Every failure leaves as a new plain Exception carrying this prefix, and the
                // original exception is not attached as inner. An expression failure therefore
                // carries both this prefix and the one built above.
                throw new Exception("单据转换错:" + ex.Message);
            }
        }
        /// <summary>
        /// 生成目标的赋值表达式
        /// </summary>
        /// <param name="entityStruInfo">结构</param>
        /// <param name="valueExp">表达式或源单路径</param>
        /// <returns></returns>
        private string GenTargetSetValueExp(EntityStruInfo entityStruInfo, string valueExp)
        {
            TranslateRunStruExt ext = entityStruInfo.ExtData as TranslateRunStruExt;
            // ExtData must be the TranslateRunStruExt attached by InitEntityStruInfo or
            // GenTranslateStruChild. With ExpPath "P.Name" and value text V, the result is the
            // runtime key followed by .SetMember("P.Name",V).
            string exp = TranslatePreKey.RuntimeKey+".SetMember(\"" + ext.ExpPath + "\"," + valueExp + ")";
            return exp;
        }
        /// <summary>
        /// 获取取成员的值的表达示
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        private string GenGetMemberExp(string memberPath, string rootKey)
        {
            // Makes the path work with or without the root prefix: for rootKey R, both "R.Amount"
            // and "Amount" give childPath "Amount" and fullPath "R.Amount".
            string regString = @"^" + rootKey + ".";
            string childPath = Regex.Replace(memberPath, regString, ""); ;
            string fullPath = rootKey + "." + childPath;
            // The structure lookup only checks that the path exists and supplies its EntityType.
            // The value itself is read later, at run time, by the getter chosen from
            // _dicFunctionName.
            EntityStruInfo info = _runtime.GetRunVarInfo(rootKey).Stru.FindEntityStruInfoByPath(childPath, true);
            if (info == null)
            {
                throw new Exception("“" + fullPath + "”无效，无法找到相关信息。");
            }

            // A type with no entry in _dicFunctionName leaves funName empty, so the method then
            // returns an empty string rather than throwing.
            string funName = string.Empty;
            if (_dicFunctionName.ContainsKey(info.EntityType))
            {
                funName = _dicFunctionName[info.EntityType];
            }

            // The template's %memberPath% placeholder becomes fullPath; a STRING member R.Name
            // yields the runtime key followed by .GetStringMember("R.Name").
            funName = funName.Replace("%memberPath%", fullPath);
            return funName;
        }
        /// <summary>
        /// 获取现有规则对规定赋值表达式
        /// 
        /// 对于A.B.C = £D.X.Y+E.Z，传入的表达式是£D.X.Y+E.Z
        /// 返回 £D.这部分转换成运行时表达式
        /// 
        /// 可能出现把D.X.Y+E.Z分解为D.X和.Y+E.Z两个标识符，求出的表达式类似D.X {表达式引擎内置函数}.Y+E.Z
        /// 为避免此，先判断此标识符，如果包含在赋值的目标中
        /// </summary>
        /// <param name="fullExp"></param>
        /// <param name="memberPath"></param>
        /// <param name="rootKey"></param>
        /// <returns></returns>
        private string GenGetMemberExp(string fullExp, string memberPath, string rootKey)
        {
            // Uses the same normalisation and structure lookup as the two-argument overload;
            // fullExp is only consulted when the path is not found.
            string regString = @"^" + rootKey + ".";
            string childPath = Regex.Replace(memberPath, regString, ""); ;
            string fullPath = rootKey + "." + childPath;
            EntityStruInfo info = _runtime.GetRunVarInfo(rootKey).Stru.FindEntityStruInfoByPath(childPath, true);
            // The engine may split one identifier into several parts, so an unknown path falls
            // back to the rule whose whole Expression text equals fullExp, and uses the getter for
            // that rule's TargetFieldType. Without an exact match, or when that type has no
            // template, the exception below is thrown.
            if (info == null)
            {
                //可能为多个标识符组成的，所以求值完成再如一个完成的标识符再进行处理
                TranslateRuleInfo existRule = _processInfo.TranslateRuleList.FirstOrDefault<TranslateRuleInfo>(t => t.Expression == fullExp);
                if (existRule != null)
                {
                    if (_dicFunctionName.ContainsKey(existRule.TargetFieldType))
                    {
                        return _dicFunctionName[existRule.TargetFieldType]?.Replace("%memberPath%", fullPath);
                    }
                }
                throw new Exception("“" + fullPath + "”无效，无法找到相关信息。");
            }

            string funName = string.Empty;
            if (_dicFunctionName.ContainsKey(info.EntityType))
            {
                funName = _dicFunctionName[info.EntityType];
            }

            funName = funName.Replace("%memberPath%", fullPath);
            return funName;
        }
        /// <summary>
        /// 替换text中的所有单据结构表达式为结实的函数调用
        /// </summary>
        /// <param name="expressionText"></param>
        /// <returns></returns>
        private string ReplaceExpression(string expressionText)
        {
            // Collects every identifier rooted at the source or target key. Text with none, such
            // as a constant, comes back unchanged.
            IList<IdentifierInExpInfo> allFieldIdentifierList = _expressionEngine.GetIdentifierMembers(expressionText, new List<string>() { TranslatePreKey.SrcKey, TranslatePreKey.DesKey });
            if (allFieldIdentifierList.Count <= 0)
            {
                return expressionText;
            }
            ReplaceIdentifierParam replaceIdentifierParam = new ReplaceIdentifierParam();

            replaceIdentifierParam.OriginalExpression = expressionText;

            // Each identifier is paired with a typed getter call. The engine then makes all the
            // substitutions in one ReplaceIdentifierMember call, starting from OriginalExpression.
            foreach (IdentifierInExpInfo replaceIdentifier in allFieldIdentifierList)
            {
                // Passing the whole expression lets GenGetMemberExp fall back to the rule list
                // when an identifier's text is not a structure path by itself.
                string exp = GenGetMemberExp(expressionText, replaceIdentifier.Text, replaceIdentifier.IdentifierId);
                replaceIdentifierParam.Items.Add(new ReplaceIdentifierParamItem() { ReplaceIdentifier = replaceIdentifier, TargetExpression = exp });
            }

            string newExpression = _expressionEngine.ReplaceIdentifierMember(replaceIdentifierParam).NewExpressionText;

            return newExpression;
        }
        /// <summary>
        /// 创建执行信息对象
        /// </summary>
        /// <param name="ruleStru"></param>
        private RunExpInfo CreateRunExpInfo(EntityStruInfo ruleStru) {
            // Builds the plan entry for one leaf node. A Copy rule reads Rule.Source from the
            // source voucher and assigns it. An Expression rule rewrites the rule's expression
            // into runtime calls and assigns its result. Any other rule type leaves expInfo null.
            TranslateRunStruExt ext = ruleStru.ExtData as TranslateRunStruExt;
            RunExpInfo expInfo = null;
            if (ext.Rule.TranslateRuleType == TranslateRuleTypeVal.Copy)
            {
                string sourceExpString = GenGetMemberExp(ext.Rule.Source, TranslatePreKey.SrcKey);
                string ruleDesc = ext.Rule.ExpressionDesc;
                expInfo = new RunExpInfo()
                {
                    ExpressionText = GenTargetSetValueExp(ruleStru, sourceExpString),
                    ExpressionDesc = ext.ExpPathDesc + " = " + ruleDesc
                };
            }else if(ext.Rule.TranslateRuleType == TranslateRuleTypeVal.Expression)
            {
                // Rewriting errors are rethrown with the target path and the readable expression,
                // so the message names the rule that failed.
                try
                {
                    string exp = ReplaceExpression(ext.Rule.Expression);
                    expInfo = new RunExpInfo()
                    {
                        ExpressionText = GenTargetSetValueExp(ruleStru, exp),
                        ExpressionDesc = ext.ExpPathDesc + " = " + ext.Rule.ExpressionDesc
                    };
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message, ex);
                    throw new Exception("表达式：“" + ext.ExpPathDesc + " = " + ext.Rule.ExpressionDesc + "”，出现异常：" + ex.Message);
                }
            }

            return expInfo;
        }
        /// <summary>
        /// 如果不存在则创建一个成员
        /// <remarks>有可能成员时对象或不可为空的集合</remarks>
        /// </summary>
        /// <param name="parentObj">父对象</param>
        /// <param name="memberName">成员名称</param>
        /// <param name="listCount">成员数量</param>
        /// <returns>存在的或者新创建的对象</returns>
        internal object CreateMemberIfNotExist(object parentObj,EntityStruInfo parentStruInfo,string memberName,int listCount)
        {
            // Returns parentObj's member memberName, creating it when it is null. For a list
            // member, it also appends items until the list holds listCount entries. It is called
            // while the plan is built, through the path overload, and at run time by
            // TranslateRuntime.SetMember. Every failed check logs and throws.
            if (parentObj == null)
            {
                string mess = "要创建成员的父对象为null(202111102314)";
                log.Error(mess);
                throw new Exception(mess);
            }

            if (parentStruInfo == null)
            {
                string mess = "要创建成员的父对象结构信息为null(202111102316)";
                log.Error(mess);
                throw new Exception(mess);
            }

            if (string.IsNullOrEmpty(memberName))
            {
                string mess = "要在“" + parentStruInfo.OPath + "”创建成员,但给定的成员名称为null(202111102317)";
                log.Error(mess);
                throw new Exception(mess);
            }

            /*
             * 有些父对象在创建新对象时，直接创建了所有结构树的默认值，直接创建的目标单据有些如此，这种觉得是不好的
             * 应该在目标单据创建新单时就调用者需要的，如果有需要在检查
             * 下面单据可能用来检查对象是否为空，当对象为null时说明下节点不存在了
             * 当传入了一个集合类型时，初始个数是没有的,对象应该不是集合成员对象（原因是异构更新时假如属性为null,
             * 那么先创建一个对象，对于集合类型这很方便，而且要当然要以第一个元素类型为直来创建这个 假如有集合中后面的已经有值了怎么办？)
             * 可以由代理来做，应该有代理来解决，但是不在下面的代码中
             * 不是dynamic对象
             * 不能检查一个Dto的对象(对Dto的对象来说根本不知道什么时候为空为非,它是为空为非)
             */
            if (!parentObj.IsDto() && !parentObj.IsDynamic() && !parentObj.MemberIsExist(memberName))
            {
                // A member can only be added to a DTO, a dynamic object, or an object that already
                // exposes memberName; any other parent throws.
                string strError = "“" + parentStruInfo.OPath + "”的类型无法创建成员(202111102337)";
                log.Error(strError);
                throw new Exception(strError);
            }

            //读取父对象中的属性信息
            EntityStruInfo properyStru = parentStruInfo.GetProperty(memberName);
            if (parentStruInfo == null)
            {
                string strError = "要在“" + parentStruInfo.OPath + "”创建成员,但给定的成员名称在实体结构中不存在(202111102327)";
                log.Error(strError);
                throw new Exception(strError);
            }

            // An existing member that is not a list is returned as it is. An existing list
            // continues below so it can be padded to listCount.
            object childObj = parentObj.GetObjectMember(memberName);
            //如果存在且不是列表对象，直接返回
            if (childObj != null && !childObj.IsListObject())
            {
                return childObj;
            }

            //不存在
            if (childObj == null)
            {
                // Creation tries the caller's delegate first, with IsInList false, and then the
                // structure's own CreateObject. The new object is stored on the parent so that the
                // next path step finds it.
                if (_createObjectDelegate != null)
                {
                    childObj = _createObjectDelegate(new CreateObjParam() { CreateType = properyStru.GetTypeByStruInfo(), Parent = parentObj, IsInList = false });
                }

                if (childObj == null)
                {
                    //内部实现
                    childObj = properyStru.CreateObject();
                }

                parentObj.SetMember(memberName, childObj);
            }

            //就是说对象是链表对象且目标数量不为0
            if (childObj.IsListObject() && listCount > 0)
            {
                //先得到链表的方法
                System.Reflection.MethodInfo methodInfo = childObj.GetType().GetMethod("Add");
                //得现有链表中的元素数量
                int count = Convert.ToInt32(childObj.GetType().GetProperty("Count").GetValue(childObj));

                //得到单个元素的类型
                Type itemType = Utils.GetEnumerableGenericArgumentType(childObj.GetType());

                // The list is padded through reflection on its Add method and Count property. Only
                // the shortfall is added: Count 2 with listCount 5 adds 3 items, and a list
                // already holding 5 or more gets none. Existing items are never removed.
                for (int i = 0; i < listCount - count; i++)
                {
                    object item = null;

                    if (_createObjectDelegate != null) {
                        // The delegate receives parentObj, not the list, as Parent, with IsInList
                        // true and the list's element type.
                        item = _createObjectDelegate(new CreateObjParam() { CreateType = itemType, Parent = parentObj, IsInList = true });
                    }

                    if (item == null)
                    {
                        // A DTO item gets a back reference when the parent is a DTO: the item's
                        // field named after the parent's type name is set to the parent. For a
                        // parent of type Order, that is the item's Order field.
                        if (itemType.IsDtoProperty())
                        {
                            var itemDto = Activator.CreateInstance(itemType) as Ufida.T.EAP.Domains.DTO;
                            if (parentObj.IsDto())
                            {
                                itemDto.SetFieldValue(parentObj.GetType().Name, (parentObj as Ufida.T.EAP.Domains.DTO));
                            }

                            item = itemDto;
                        }
                        else {
                            item = Activator.CreateInstance(itemType);
                        }
                    }

                    methodInfo.Invoke(childObj, new object[] { item });
                }
            }

            return childObj;
        }

        /// <summary>
        /// Walks a dotted path from its root variable, makes sure each step exists, and returns the
        /// object at the end. Only the last step receives listCount, so lists on the way are not
        /// padded. A path that is only the root returns the root value. An unknown root, or a path
        /// absent from the structure, throws before anything is created.
        /// </summary>
        private object CreateMemberIfNotExist(string memberPath,int listCount)
        {
            List<string> memberList = memberPath.SpiltMemberPath();
            string rootKey = memberList[0];
            memberList.RemoveAt(0);

            //获取根
            RunVarInfo varInfo = _runtime.GetRunVarInfo(rootKey);
            if (varInfo == null)
            {
                throw new Exception("找不到“" + rootKey + "”标识符。");
            }

            if (memberList.Count <= 0)
            {
                return varInfo.Value;
            }

            //更具子路径判断是否存在
            string childPath = string.Join(".", memberList);
            if (varInfo.Stru.FindEntityStruInfoByPath(childPath, true) == null)
            {
                throw new Exception("“" + memberPath + "”无效，无法找到相关信息。");
            }

            object curValue = varInfo.Value;
            EntityStruInfo curStru = varInfo.Stru;
            for (int i = 0; i < memberList.Count; i++)
            {
                string memberName = memberList[i];
                TranslateRunStruExt ext = curStru.ExtData as TranslateRunStruExt;
                //如果父子一对集合，则当前的对象为父对象(父对象应该是列表对象)中，下标为列表中定义的索引值的对象
                if (curStru.EntityType == EntityType.DTOCOLLECTION)
                {
                    // Stepping out of a DTOCOLLECTION node means entering one of its rows, the one
                    // the current index for that node's ExpPath points at. ToRunExpList set that
                    // index for the row being planned. With index 2 on D.Lines, creating
                    // D.Lines.Product creates Product on the third line.
                    int index = _runtime.Indexs.GetByPath(ext.ExpPath);
                    object parentItem = curValue.GetListItem(index, ext.ExpPathDesc);
                    curValue = CreateMemberIfNotExist(parentItem, curStru, memberName, i == memberList.Count - 1 ? listCount : 0);
                }
                else
                {
                    curValue = CreateMemberIfNotExist(curValue, curStru, memberName, i == memberList.Count - 1 ? listCount : 0);
                }
                // curStru advances in step with curValue, so the next step knows whether its
                // parent is a list.
                curStru = curStru.GetProperty(memberName);
            }
            return curValue;
        }

        /// <summary>
        /// 转换成执行过表达式
        /// </summary>
        /// <param name="entityStruInfo"></param>
        private void ToRunExpList(EntityStruInfo entityStruInfo)
        {
            // Walks the pruned target tree depth-first and appends plan entries. A node with
            // Properties only recurses into them and adds nothing itself, and its Items are not
            // visited. A node with Items is a list driven by a Copy rule and is repeated once per
            // source row. Any other node is a leaf and gets one assignment entry.
            TranslateRunStruExt ext = entityStruInfo.ExtData as TranslateRunStruExt;
            //如果为简单类型，那么到此处结束了，不应该再有属性或列表了
            if (entityStruInfo.Properties.Count > 0)
            {
                foreach (EntityStruInfo pro in entityStruInfo.Properties)
                {
                    ToRunExpList(pro);
                }
                return;
            }

            //如果是正表，对每个成员计算
            if (entityStruInfo.Items.Count > 0)
            {
                //设置列表对应的索引值为０
                IndexExression(ext, 0);
                //指定的方式是复制
                if (ext.Rule.TranslateRuleType == TranslateRuleTypeVal.Copy)
                {
                    //获得源和目标的完整路径，用相应的变量替代
                    string srcPath = TranslatePreKey.SrcKey + "." + ext.Rule.Source;
                    // Builds full paths under the source and target keys: Rule.Source "Lines"
                    // gives SrcKey followed by ".Lines". The index entry for row 0 added above has
                    // already set the runtime index, so the plan-time reads below see the first
                    // row.
                    string targetPath = TranslatePreKey.DesKey + "." + ext.Rule.Target;
                    //当前列表对应的业务意义字符串，用于出错时的提示如“产品明细”
                    string descStr = ext.ExpPathDesc;

                    //源单据字段没有指定，则退出循环
                    if (string.IsNullOrEmpty(ext.Rule.Source))
                    {
                        // An empty Source cannot name a source list, so planning stops with an
                        // error that gives the target's readable path.
                        string mess = "“" + descStr + "”对应的源单据字段名称为空(Rule.Source)。";
                        log.Error(LogString(mess));
                        throw new Exception(mess);
                    }
                    
                    //当前列表和源单据的依赖关系
                    _runExpInfoList.Add(new RunExpInfo() { ExpressionText = "idxs.SetDependency(\"" + srcPath + "\",\"" + ext.IndexVarName + "\")", ExpressionDesc = "设置“" + srcPath + "”依赖于索引变量名为：" + ext.IndexVarName });
                    // The SetDependency entry ties the source list path to this node's index
                    // variable during the run, and SetByPath records the same link now with value
                    // 0. The plan-time reads below then use the same index as the run.
                    _runtime.Indexs.SetByPath(srcPath,ext.IndexVarName,0);
                    //指定的源单据列表的的数量，用于确定要从列表中循环几次
                    int srcItemCount = 0;

                    // Source "root" gives exactly one pass; any other source list has its row
                    // count read from the source voucher now, while planning.
                    if (ext.Rule.Source == "root") {
                        srcItemCount = 1;
                    }
                    else {
                        object srcValue = _runtime.GetMember(srcPath);
                        // A missing source list is skipped with a warning. The row-0 index entry
                        // stays in the plan, but no rows are planned and the target list is not
                        // created or padded.
                        if (srcValue == null) { 
                            log.Warn(LogString("列表：“" + srcPath + "”不存在,所以不进行转换。"));
                            return;
                        }
                        // This count fixes how many rows the plan repeats. The target list is then
                        // created or padded to that many items before any row is planned, so that
                        // run-time SetMember calls find a row at each index.
                        srcItemCount = srcValue.GetListCount(srcPath);
                    }

                    //检查可能的有源单据创建节点，因为目标有时不能重建结构来追加节点(主要是父子一对集合列表追加节点)
                    CreateMemberIfNotExist(targetPath, srcItemCount);

                    //从源单据范围复制时判断数量
                    for (int i = 0; i < srcItemCount; i++)
                    {
                        //为 «系统»索引1【第X行-源单】赋值以便用于行标记
                        IndexExression(ext, i);
                        //循环转换列表中每一项
                        foreach (EntityStruInfo info in entityStruInfo.Items)
                        {
                            // Each row gets its own index entry followed by a full copy of the
                            // item entries. 3 source rows with 4 mapped columns give 3 index
                            // entries and 12 assignments, on top of the row-0 entry added first;
                            // nested lists repeat again inside each row.
                            ToRunExpList(info);
                        }
                    }
                    return;
                }
                else
                {
                    // Only Copy rules can drive a list, so any other rule type on a node with
                    // Items stops planning.
                    throw new Exception("对于列表类型，暂不支持复制之外的转换方式");
                }

            }

            //是简单类型
            if (entityStruInfo.Parent == null)
            {
                // A node with no parent here is the root after pruning left it with neither
                // Properties nor Items, meaning no rule targets anything in the target voucher.
                throw new Exception("未定义转换规则。");
            }

            // A leaf adds exactly one entry.
            _runExpInfoList.Add(CreateRunExpInfo(entityStruInfo));
        }
        /// <summary>
        /// 将索引值转换成运算信息
        /// </summary>
        /// <param name="extData"></param>
        /// <param name="indexValue"></param>
        private void IndexExression(TranslateRunStruExt extData, int indexValue)
        {
            // Each index change is recorded twice. The idxs.Set entry sets the row during the run,
            // before that row's assignments execute. The direct Set makes plan-time reads and
            // member creation use the same row. The entry text refers to the indexes through the
            // engine variable idxs.
            _runExpInfoList.Add(new RunExpInfo() { ExpressionText = string.Format("idxs.Set(\"{0}\",{1})", extData.IndexVarName, indexValue), ExpressionDesc = string.Format("设置“{0}”当前索引值为：{1}", extData.ExpPathDesc, indexValue) });
            _runtime.Indexs.Set(extData.IndexVarName,indexValue);
        }
        /// <summary>
        /// 转换子集
        /// </summary>
        /// <param name="entityParent"></param>
        private void GenTranslateStruChild(EntityStruInfo entityParent)
        {
            // Cuts the target structure down to the nodes that rules target and attaches a
            // TranslateRunStruExt to each one kept. Every rule is tried against each parent, so a
            // rule is kept at whatever level its Target resolves. The kept children replace the
            // parent's Properties when it had any, otherwise its Items, and the walk then recurses
            // into them.
            TranslateRunStruExt ext = entityParent.ExtData as TranslateRunStruExt;
            List<EntityStruInfo> childList = new List<EntityStruInfo>();
            for (int i = 0; i < _processInfo.TranslateRuleList.Count; i++)
            {
                TranslateRuleInfo rule = _processInfo.TranslateRuleList[i];
                // A rule whose Target does not resolve under this parent is skipped here and may
                // match under another parent.
                EntityStruInfo child = entityParent.FindEntityStruInfoByPath(rule.Target, false);
                if (child != null)
                {
                    TranslateRunStruExt childExt = new TranslateRunStruExt();
                    child.ExtData = childExt;
                    childExt.Rule = rule;
                    // Paths extend the parent's: a child named Lines under the root gets ExpPath
                    // DesKey.Lines, and its description is built the same way from Title.
                    childExt.ExpPath = ext.ExpPath + "." + child.Name;
                    childExt.ExpPathDesc = ext.ExpPathDesc + "." + child.Title;
                    if (child.Items.Count > 0)
                    {
                        // A list child gets its own index variable, registered against its ExpPath
                        // at 0, so lookups by path work before any row is set.
                        childExt.IndexVarName = childExt.GenIndexVarName();
                        _runtime.Indexs.SetByPath(childExt.ExpPath, childExt.IndexVarName, 0);
                    }
                    childList.Add(child);
                }
            }
            // Replacing the collections drops every child that no rule targets, so ToRunExpList
            // later sees only mapped nodes. A leaf, having neither collection, receives an empty
            // list as Items.
            if (entityParent.Properties.Count > 0)
            {
                entityParent.Properties = childList;
            }
            else
            {
                entityParent.Items = childList;
            }
            foreach (EntityStruInfo child in childList)
            {
                GenTranslateStruChild(child);
            }
        }

        private void InitProcessInfo(string translateRuleCode)
        {
            // An unknown code throws. The rule list is then replaced with the CloneCalcRules
            // result, which GenTranslateStruChild and GenGetMemberExp later search.
            _processInfo = _dataTranService.GetProcessInfoByCode(translateRuleCode);
            if (_processInfo == null)
            {
                throw new Exception("指定转换规则编码：“" + translateRuleCode + "”不存在或已经被删除。");
            }

            //缓存中取出的对象，一定要复制一份操作，不要操作原对象
            _processInfo = _processInfo.Clone() as ProcessInfo;
            //完成计算表达式展开和处理完的规则
            _processInfo.TranslateRuleList = _processInfo.CloneCalcRules();
        }
        private EntityStruInfo InitEntityStruInfo()
        {
            //加载源单据结构信息
            try
            {
                // The source structure is loaded with head and detail, and stored on the SrcKey
                // entry of VarInfoDic, which TranslateVoucher must create before this runs.
                EntityStruInfo oriStruInfo = _dataTranService.GetVoucherStruInfo(_processInfo.SourceVoucher, new EntityStruFilter() { FilterScope = FilterScope.HEADANDDETAIL });
                _runtime.VarInfoDic[TranslatePreKey.SrcKey].Stru = oriStruInfo;
            }
            catch (Exception ex)
            {
                string mess = "获取源单据：“" + _processInfo.SourceVoucher + "”时出错:" + ex.Message;
                log.Error(mess);
                throw;
            }
            //加载目标单据结构信息
            EntityStruInfo desStruInfo = null;
            try
            {
                // GenTranslateStruChild later prunes and decorates this clone rather than the
                // structure returned by the service call.
                desStruInfo = _dataTranService.GetTargetVoucherStruInfo(_processInfo.TargetVoucher, false).Clone();
                _runtime.VarInfoDic[TranslatePreKey.DesKey].Stru = desStruInfo;
                TranslateRunStruExt ext = new TranslateRunStruExt();
                desStruInfo.ExtData = ext;
                // The root's path and description are the bare target key, which every child
                // ExpPath extends.
                ext.ExpPath = TranslatePreKey.DesKey;
                ext.ExpPathDesc = TranslatePreKey.DesKey;
                //处理索引
                if (desStruInfo.Items.Count > 0)
                {
                    // When the target root itself has Items, its index variable is registered
                    // against the SrcKey path at 0.
                    ext.IndexVarName = ext.GenIndexVarName();
                    _runtime.Indexs.SetByPath(TranslatePreKey.SrcKey, ext.IndexVarName, 0);
                }
            }
            catch (Exception ex)
            {
                string mess = "获取目标单据：“" + _processInfo.TargetVoucher + "”时出错:" + ex.Message;
                log.Error(mess);
                throw ex;
            }

            //转换目标子结构
            GenTranslateStruChild(desStruInfo);
            // The pruned, decorated tree returned here is what ToRunExpList walks.
            return desStruInfo;
        }
    }
}
