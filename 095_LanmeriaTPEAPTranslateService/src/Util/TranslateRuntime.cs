/*
 * Serves as the object that generated expressions call at run time to read source values and write
 * target values by dotted path. Paths are resolved through VarInfoDic, which maps root keys to a
 * voucher and its structure, and through Indexs, which holds the current row of each list.
 * DataTranslateEngine replaces both at the start of a translation and moves the indexes as the
 * plan runs. The typed getters convert the raw value and return null for null, every setter
 * forwards to SetMember, and GetExpType reports the type behind a path.
 */
using Lanmeria.TP.EAP.ExpressionEngine.DTO;
using Lanmeria.TP.EAP.ExpressionEngine.Exception;
using Lanmeria.TP.EAP.ExpressionEngine.Interface;
using Lanmeria.TP.EAP.Translate.DTO;
using Lanmeria.TP.EAP.Translate.Service.Entitys;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Logging;

namespace Lanmeria.TP.EAP.Translate.Service.Util
{
    public class TranslateRuntime
    {
        private ILog _log = LogManager.GetLogger("TranslateRuntime");
        /// <summary>
        /// 记录获取数据时的路径为检索数据的辅助
        /// 例如某单据结构的路径为$H.XX.XX.XX时，索引列表为：
        /// {H,XX[1].XX.XX[2]}
        /// </summary>
        public RuntimeIndexs Indexs;
        /// <summary>
        /// 变量字典，记录源单据引用的变量
        /// </summary>
        public Dictionary<string, RunVarInfo> VarInfoDic;
        /// <summary>
        /// 所属表达式引擎
        /// </summary>
        private IExpressionEngine _expressionEngine;
        /// <summary>
        /// 变改名称
        /// </summary>
        private string _berryName = "_sys_runtime";
        /// <summary>
        /// 转换引擎实例
        /// </summary>
        private DataTranslateEngine _ownerInstance;
        /// <summary>
        /// SetMember uses the owner to create missing members; when the owner is null, creation
        /// falls back to the structure's CreateObject.
        /// </summary>
        public TranslateRuntime(string berryName, DataTranslateEngine ownerInstance)
        {

            _berryName = berryName;
            _ownerInstance = ownerInstance;
        }
        /// <summary>
        /// 多字典里面获取类型信息
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        public ExpType GetExpType(string memberPath)
        {
            // Finds which root variable a path starts with, looks the rest up in that variable's
            // structure, and maps its EntityType to an ExpType. For "R.Name" with R in VarInfoDic,
            // the first pass takes "R" and records its end at 1. The next search finds no further
            // dot, so the loop ends and the structure path is ".Name".
            string valuePath = memberPath;
            //循环满足一定结构的字典，直到最后一个，与下面的键相匹配
            RunVarInfo varInfo = null;
            int matchStructPathStartIndex = 0;
            int start = 0;
            int end = 0;

            // Even passes cut from start to the next dot, and odd passes cut to the nearer of the
            // next dot or '['. Later candidates begin at a dot, the scan stops at the first key
            // not found, and the last key found wins. A path with no dot is looked up whole.
            for (int i = 0; start >= 0; i++)
            {
                if (i % 2 == 0)
                {
                    if (i != 0)
                    {
                        end = memberPath.IndexOf(".", start);
                    }
                    else
                    {
                        end = memberPath.IndexOf(".", start);
                        if (end == -1)
                        {
                            end = memberPath.Length;
                        }
                    }
                }
                else
                {
                    int startDot = memberPath.IndexOf(".", start + 1);
                    int stratLibracket = memberPath.IndexOf("[", start + 1);
                    if (startDot != -1 && stratLibracket != -1)
                    {
                        //先找的
                        end = startDot < stratLibracket ? startDot : stratLibracket;
                    }
                    else
                    {
                        end = startDot != -1 ? startDot : stratLibracket;
                    }
                }

                // end 0, for a path starting with a dot, or -1, when no separator follows, stops
                // the scan.
                if (end <= 0)
                {
                    break;
                }

                string structKey = memberPath.Substring(start, end - start);
                RunVarInfo tmpVarInfo;
                VarInfoDic.TryGetValue(structKey, out tmpVarInfo);
                if (tmpVarInfo == null)
                {
                    break;
                }
                else
                {
                    varInfo = tmpVarInfo;
                }

                matchStructPathStartIndex = end;
                start = memberPath.IndexOf(".", Math.Min(end + 1, memberPath.Length));
            }

            // An unknown root or a root without structure yields UNKNOW. An error is logged except
            // for the exact path made of the runtime key plus ".GetMember".
            if (varInfo == null || varInfo.Stru == null)
            {
                if (memberPath != TranslatePreKey.RuntimeKey + ".GetMember") {
                    _log.Error("找不到路径“" + memberPath + "”对应的结构信息。");
                }
                return ExpType.UNKNOW;
            }

            string structPath = memberPath.Substring(matchStructPathStartIndex);

            EntityStruInfo info = varInfo.Stru.FindEntityStruInfoByPath(structPath, true);
            if (info == null)
            {
                _log.Error("无法在" + varInfo.VarName + "中找到" + valuePath + "对应的元素。");
                return ExpType.UNKNOW;
            }

            ExpType expType = ExpType.UNKNOW;

            // DATE and DATETIME both map to DATETIME, ENUM maps to INT, and DTOCOLLECTION maps to
            // ENUMERABLE; Byte and every type not listed give UNKNOW.
            switch (info.EntityType)
            {
                case EntityType.BOOL:
                    expType = ExpType.B;
                    break;
                case EntityType.DATE:
                case EntityType.DATETIME:
                    expType = ExpType.DATETIME;
                    break;
                case EntityType.DECIMAL:
                    expType = ExpType.DECIMAL;
                    break;
                case EntityType.DTO:
                    expType = ExpType.DTO;
                    break;
                case EntityType.DTOCOLLECTION:
                    expType = ExpType.ENUMERABLE;
                    break;
                case EntityType.ENUM:
                    expType = ExpType.INT;
                    break;
                case EntityType.INT:
                    expType = ExpType.INT;
                    break;
                case EntityType.ID:
                    expType = ExpType.ID;
                    break;
                case EntityType.STRING:
                    expType = ExpType.STRING;
                    break;
                case EntityType.Double:
                    expType = ExpType.D;
                    break;
                default:
                    expType = ExpType.UNKNOW;
                    break;
            }

            return expType;
        }
        /// <summary>
        /// 指定描述如“££D.用户[10]”返回变量信息
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        public RunVarInfo GetRunVarInfo(string memberPath)
        {
            // Uses the same root-key scan as GetExpType but returns only the matched RunVarInfo,
            // or null for an empty path or an unknown root. Callers such as GenGetMemberExp pass
            // just the root key, which has no dot and is looked up whole.
            if (string.IsNullOrEmpty(memberPath))
            {
                _log.Error("GetRunVarInfo的参数memberPath不能为空。");
                return null;
            }

            RunVarInfo varInfo = null;
            int matchStructPathStartIndex = 0;
            int start = 0;
            int end = 0;

            // Removes a %sys…@sys: span before scanning. The pattern is greedy, so it runs from
            // the first %sys to the last @sys:, and "%sysX@sys:S.Name" is scanned as "S.Name".
            string memberPath_Nosys = Regex.Replace(memberPath, @"%sys.+@sys:", "");

            for (int i = 0; start >= 0; i++)
            {
                if (i % 2 == 0)
                {
                    if (i != 0)
                    {
                        end = memberPath_Nosys.IndexOf(".", start);
                    }
                    else
                    {
                        end = memberPath_Nosys.IndexOf(".", start);
                        if (end == -1)
                        {
                            end = memberPath_Nosys.Length;
                        }
                    }
                }
                else
                {
                    int startDot = memberPath_Nosys.IndexOf(".", start + 1);
                    int stratLibracket = memberPath_Nosys.IndexOf("[", start + 1);
                    if (startDot != -1 && stratLibracket != -1)
                    {
                        //先找的
                        end = startDot < stratLibracket ? startDot : stratLibracket;
                    }
                    else
                    {
                        end = startDot != -1 ? startDot : stratLibracket;
                    }
                }

                if (end <= 0)
                {
                    break;
                }

                string structKey = memberPath_Nosys.Substring(start, end - start);
                RunVarInfo tmpVarInfo;
                VarInfoDic.TryGetValue(structKey, out tmpVarInfo);
                if (tmpVarInfo == null)
                {
                    break;
                }
                else
                {
                    varInfo = tmpVarInfo;
                }

                matchStructPathStartIndex = end;
                start = memberPath_Nosys.IndexOf(".", Math.Min(end + 1, memberPath_Nosys.Length));
            }

            return varInfo;
        }

        /// <summary>
        /// 根据最后‘.’最后一个标识符调用子类实现
        /// 指定目标对象的名称可以为下面的格式（知识标识符的一部分，只是方便说明）如：
        /// 栏目配置
        /// 栏目配置[10].布局列表
        /// 栏目配置[10].布局[1].模块列表
        /// 还要考虑的没有为空没有索引的状态，为这种状态创造一个对象，比如
        /// 初始状态为_目标的栏目配置是空的（没有元素）
        /// 当进行索引赋值时先取出父对象，判断其成员为空，之后先看是集合吗，如果是集合，循环转换指定数量然后按索引到相应项时为对列表的每项转换
        /// </summary>
        /// <param name="memberPath"></param>
        /// <param name="value"></param>
        public void SetMember(string memberPath, object value)
        {
            // Assigns value at a dotted target path. It splits off the last segment as the member
            // name and walks from the root through the middle segments. It creates the last member
            // when that member is null, then writes either the member itself or, when the holder
            // is a list, the item or table row chosen by the current index.
            if (string.IsNullOrEmpty(memberPath))
            {
                throw new Exception("给定的memberPath不能为Null。");
            }

            EntityStruInfo curStrutInfo;
            object curObj;

            // $X.XX[x].XX[X].XX这中格式要取得最后节点的父节点，和父结点的结构信息
            int lastIndexOfDot = memberPath.LastIndexOf('.');

            // A path without a dot has no member to assign, so it is rejected.
            if (lastIndexOfDot == -1)
            {
                throw new Exception("赋值表达式的变量格式有错，无有效路径。");
            }
            string memberName = memberPath.Substring(lastIndexOfDot + 1);
            string parentPath = memberPath.Substring(0, lastIndexOfDot);

            curObj = GetMember(parentPath);
            GetRunVarInfo(parentPath).Stru.FindEntityStruInfoByPath(memberName, true);


            string rootKey = string.Empty;

            // The root key is removed so that only member steps remain: for "R.A.B" the walk below
            // visits A and leaves B as memberName.
            List<string> memberList = memberPath.SpiltMemberPath();
            rootKey = memberList[0];
            memberList.RemoveAt(0);

            //1，从££开始的相对路径以及££开始的索引路径，不需对路径上经过的列表的对象进行元素的新建
            RunVarInfo varInfo;
            VarInfoDic.TryGetValue(rootKey, out varInfo);
            if (varInfo == null)
            {
                throw new Exception("目标路径的根字段无效。");
            }

            curStrutInfo = varInfo.Stru;
            curObj = varInfo.Value;

            //得到要赋值到的对象和结构
            for (int i = 0; i < memberList.Count - 1; i++)
            {
                string fieldName = memberList[i];

                // No row index is applied on the way down; each step is a plain member read and a
                // matching structure step.
                curObj = curObj.GetObjectMember(fieldName);
                curStrutInfo = curStrutInfo.GetProperty(fieldName);
            }


            //对象的赋值，对对象的生命分别赋值
            object obj = curObj.GetObjectMember(memberName);
            // A null member is created first. The holder must be a JSON object, list, dynamic
            // object or DataTable, and a DTO element type is refused. Creation goes through the
            // owner's CreateMemberIfNotExist with listCount 0, then falls back to the structure's
            // CreateObject.
            if (obj == null)
            {
                //除了DTO外的可能的结构类型
                if (curObj == null || (!curObj.IsJsonObject() && !curObj.IsListObject() && !curObj.IsDynamic() && !curObj.IsDataTable()))
                {
                    throw new Exception("“" + rootKey + "”对应的对象不为以上三种类型。");
                }
                //检查属性存在
                EntityStruInfo fieldStructInfo = curStrutInfo.GetProperty(memberName);
                object newObj = null;
                if (_ownerInstance != null)
                {
                    Type itemType = fieldStructInfo.GetTypeByStruInfo();
                    if (itemType.IsDto())
                    {
                        throw new Exception("“" + rootKey + "”的结构的元素类型为DTO,所以不能SetMember。");
                    }
                    newObj = _ownerInstance.CreateMemberIfNotExist(curObj, curStrutInfo, memberName, 0);
                }
                if (newObj == null)
                {
                    newObj = fieldStructInfo.CreateObject();
                }
                curObj.SetMember(memberName, newObj);
            }
            //调用对应的接口方法来赋值
            if (!curObj.IsListObject())
            {
                // A holder that is not a list takes the value directly on the member.
                curObj.SetMember(memberName, value);
                return;
            }
            // 最后节点为列表时取用索引值
            if (curStrutInfo.EntityType == EntityType.DTOCOLLECTION || curStrutInfo.EntityType == EntityType.JSONARRAY)
            {
                // For a list holder, the key rebuilt here equals the full memberPath. The index
                // stored under "R.Lines.Qty" therefore picks the position passed to SetListItem.
                int index = Indexs.GetByPath($"{rootKey}.{memberPath.Substring(rootKey.Length + 1)}");
                curObj.SetListItem(Convert.ToInt32(index), value);
            }
            else if (curStrutInfo.EntityType == EntityType.DATATABLE)
            {
                // A DataTable holder reads its index through the Indexs indexer and sets column
                // memberName in that row. For any other structure type of a list holder, nothing
                // is written.
                int index = (int)Indexs[$"{rootKey}.{memberPath.Substring(rootKey.Length + 1)}"];

                curObj.SetDataTableItem(Convert.ToInt32(index), memberName, value);
            }
        }

        public object GetMember(string memberPath)
        {
            // The path extension resolves the value using the current variable dictionary and
            // indexes.
            return memberPath.GetObjectMemberByPath(VarInfoDic, Indexs);
        }
        public void SetDtoMember(string desMemberPath, object value)
        {
            // Every typed setter forwards unchanged to SetMember, and none converts or checks the
            // value.
            SetMember(desMemberPath, value);
        }
        public void SetBoolMember(string desMemberPath, object value)
        {
            SetMember(desMemberPath, value);
        }
        public void SetDateMember(string desMemberPath, object value)
        {
            SetMember(desMemberPath, value);
        }
        public void SetDecimalMember(string desMemberPath, object value)
        {
            SetMember(desMemberPath, value);
        }
        public void SetDTOCollectionMember(string desMemberPath, object value)
        {
            SetMember(desMemberPath, value);
        }
        public void SetEnumMember(string desMemberPath, object value)
        {
            SetMember(desMemberPath, value);
        }
        public void SetIntMember(string desMemberPath, object value)
        {
            SetMember(desMemberPath, value);
        }
        public void SetStringMember(string desMemberPath, object value)
        {
            SetMember(desMemberPath, value);
        }

        public void SetDateTimeMember(string desMemberPath, object value)
        {
            SetMember(desMemberPath, value);
        }

        public Ufida.T.EAP.Domains.DTO GetDtoMember(string memberPath)
        {
            object value = GetMember(memberPath);
            // A value that is not a DTO yields null.
            return value as Ufida.T.EAP.Domains.DTO;
        }

        public bool? GetBoolMember(string memberPath)
        {
            object value = GetMember(memberPath);
            if (value == null)
            {
                return null;
            }

            // Convert.ToBoolean treats any non-zero number as true and accepts the strings "True"
            // and "False"; other text throws FormatException.
            return Convert.ToBoolean(value);
        }


        public DateTime? GetDateMember(string memberPath)
        {
            object value = GetMember(memberPath);
            if (value == null)
            {
                return null;
            }

            // Convert.ToDateTime parses strings with the current culture, so the same text can
            // give different dates on differently configured machines.
            return Convert.ToDateTime(value);
        }

        public DateTime? GetDateTimeMember(string memberPath)
        {
            object value = GetMember(memberPath);
            if (value == null)
            {
                return null;
            }

            return Convert.ToDateTime(value);
        }

        public decimal? GetDecimalMember(string memberPath)
        {
            object value = GetMember(memberPath);
            if (value == null)
            {
                return null;
            }

            // Strings are parsed with the current culture; text that is not a number throws
            // FormatException.
            return Convert.ToDecimal(value);
        }
        public double? GetDoubleMember(string memberPath)
        {
            object value = GetMember(memberPath);
            if (value == null)
            {
                return null;
            }

            return Convert.ToDouble(value);
        }

        public byte? GetByteMember(string memberPath)
        {
            object value = GetMember(memberPath);
            if (value == null)
            {
                return null;
            }

            // Convert.ToByte throws OverflowException outside 0 to 255, for example for 300.
            return Convert.ToByte(value);
        }

        public IEnumerable<Ufida.T.EAP.Domains.DTO> GetDTOCollectionMember(string memberPath)
        {
            object value = GetMember(memberPath);
            // The cast is exact: only a List<DTO> is returned, and a list typed by a DTO subclass,
            // or any other collection, yields null.
            return value as List<Ufida.T.EAP.Domains.DTO>;
        }

        public Ufida.T.EAP.Domains.DTO GetEnumMember(string memberPath)
        {
            object value = GetMember(memberPath);
            // The value is cast to DTO, so a plain enum or integer value yields null.
            return value as Ufida.T.EAP.Domains.DTO;
        }

        public int? GetIntMember(string memberPath)
        {
            object value = GetMember(memberPath);

            if (value == null)
            {
                return null;
            }
            // Convert.ToInt32 rounds ties to the even number, so 2.5 gives 2 and 3.5 gives 4;
            // values outside the int range throw OverflowException.
            return Convert.ToInt32(value);
        }

        public string GetStringMember(string memberPath)
        {
            object value = GetMember(memberPath);
            // Only an actual string comes back; numbers and other values yield null rather than
            // being formatted.
            return value as string;
        }
    }
}
