/*
 * Resolves dotted member paths against named runtime variables while a translation expression
 * runs, for reading, for writing and for type lookup. GetMember walks the value graph one segment
 * at a time. When a step reaches a list, it asks Indexs for the index registered under the path
 * walked so far, so those indexes must be set before reading through a list. The typed getters
 * wrap GetMember, convert its result, and rethrow conversion failures with the path and value.
 * SetMember and GetExpType check the path against the variable's structure info (Stru) before
 * acting, and SetMember creates missing intermediate objects through the engine.
 */
using Lanmeria.TP.EAP.ExpressionEngine.Interface;
using Lanmeria.TP.EAP.Translate.DTO;
using Lanmeria.TP.EAP.Translate.Service.Entitys;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ufida.T.EAP.Domains;

namespace Lanmeria.TP.EAP.Translate.Service.Util
{
    /// <summary>
    /// 运行时对象类
    /// </summary>
    public class TranslateRuntime
    {
        /// <summary>
        /// 表达式名称
        /// </summary>
        public string ExpName = string.Empty;

        /// <summary>
        /// 变量字典
        /// </summary>
        private Dictionary<string, RunVarInfo> _runVarInfoDic= new Dictionary<string, RunVarInfo>();

        /// <summary>
        /// 索引变量集
        /// </summary>
        private object _index = new RuntimeIndexs();

        /// <summary>
        /// 转换引擎
        /// </summary>
        private DataTranslateEngine TranslateEngine { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="expName"></param>
        public TranslateRuntime(string expName, DataTranslateEngine engine)
        {
            this.ExpName = expName;
            // The engine is used only by SetMember, to build intermediate members that do not
            // exist yet.
            this.TranslateEngine = engine;
        }

        /// <summary>
        /// 变量集合
        /// </summary>
        public Dictionary<string, RunVarInfo> VarInfoDic {
            get
            {
                return this._runVarInfoDic;
            }
            set
            {
                // The whole dictionary is replaced, and every lookup reads through this property,
                // so later calls see the new set of variables.
                this._runVarInfoDic = value;
            }
        }

        /// <summary>
        /// 局部变量管理
        /// </summary>
        public RuntimeIndexs Indexs {
            get {
                // The field only ever holds a RuntimeIndexs or null, because it starts as one and
                // this setter only accepts that type, so the cast does not fail.
                return (RuntimeIndexs)this._index;
            }
            set {
                this._index = value;
            }
        }

        /// <summary>
        /// 获取运行变量值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public RunVarInfo GetRunVarInfo(string key)
        {
            // Unknown identifiers throw here instead of returning null, and the message names the
            // missing identifier.
            if (!this.VarInfoDic.ContainsKey(key))
            {
                throw new Exception($"未找到自定义的标识符：“{key}”");
            }

            return this.VarInfoDic[key];
        }

        /// <summary>
        /// 获取实体成员
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        public object GetMember(string memberPath)
        {
            // The split is on '.' only, so "order.Lines.Qty" becomes ["order", "Lines", "Qty"] and
            // the first segment must be a variable name.
            var paths = memberPath.Split('.').ToList();
            //源自定义标识符
            var runVarInfo = this.GetRunVarInfo(paths[0]);

            if (paths.Count == 1)
            {
                // A single segment returns the variable's own value, which may be null or a list.
                return runVarInfo.Value;
            }

            object parentObj = runVarInfo.Value;
            object curObj = null;
            // curValPath collects the segments walked so far and is the key used for list index
            // lookup. It only grows after a step succeeds.
            string curValPath = paths[0];

            // Example "order.Lines.Qty": at i=1 order is not a list, so curObj = order.Lines and
            // curValPath = "order.Lines". At i=2 that value is a list, so the index stored under
            // "order.Lines" selects an item and curObj = item.Qty.
            for (int i = 1; i < paths.Count; i++)
            {
                var memName = paths[i];

                //如果是列表
                if (Utils.IsListObject(parentObj))
                {
                    //肯定会有索引
                    var index = this.Indexs.GetByPath(curValPath);
                    //根据下标找对应的列表的值
                    var item = Utils.GetListItem(parentObj, index, memName);
                    if (item == null) 
                    {
                        // A missing list item ends the walk, and the whole path evaluates to null
                        // instead of raising an error.
                        curObj = null;
                        break;
                    }

                    curObj = Utils.GetObjectMember(item, memName);
                } else
                {
                    curObj = Utils.GetObjectMember(parentObj, memName);
                }

                if (curObj == null)
                {
                    // A null member also stops the walk. Any remaining segments are ignored and
                    // the result is null.
                    break;
                }

                parentObj = curObj;
                curValPath = curValPath + "." + memName;
            }

            // If the last segment names a list, the list itself is returned and no index is
            // applied.
            return curObj;
        }

        /// <summary>
        /// 获取成员表达式的值,并返回bool类型
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        public bool GetBoolMember(string memberPath)
        {
            var val = this.GetMember(memberPath);
            if (val == null) {
                // A missing value reads as false. Convert.ToBoolean treats nonzero numbers as true
                // and accepts only "True"/"False" text.
                return false;
            }
            try
            {
                return Convert.ToBoolean(val);
            }
            catch (Exception ex)
            {
                throw new Exception($"“{memberPath}”无法转换成Bool类型,当前计算的值为：“{val}”", ex);
            }
        }
        /// <summary>
        /// 获取成员表达式的值,并返回日期类型
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        public DateTime GetDateMember(string memberPath)
        {
            // There is no null check here. Convert.ToDateTime on a null object gives
            // DateTime.MinValue, so a missing value becomes that instead of an error.
            var val = this.GetMember(memberPath);

            try
            {
                var date = Convert.ToDateTime(val);
                // The time part is dropped, so a value at 15:30 becomes 00:00 on the same day.
                // This constructor also resets Kind to Unspecified.
                date = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                return date;
            }
            catch (Exception ex)
            {
                throw new Exception($"“{memberPath}”无法转换成日期类型,当前计算的值为：“{val}”", ex);
            }
        }
        /// <summary>
        /// 获取成员表达式的值,并返回日期时间类型
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        public DateTime GetDateTimeMember(string memberPath)
        {
            var val = this.GetMember(memberPath);

            try
            {
                // Unlike GetDateMember, the time of day and Kind are kept as converted.
                return Convert.ToDateTime(val);
            }
            catch (Exception ex)
            {
                throw new Exception($"“{memberPath}”无法转换成日期时间类型,当前计算的值为：“{val}”", ex);
            }
        }
        /// <summary>
        /// 获取成员表达式的值,并返回Decimal类型
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        public decimal GetDecimalMember(string memberPath)
        {
            var val = this.GetMember(memberPath);
            if (val == null)
            {
                // A missing value reads as zero, and numeric text is parsed with the current
                // culture.
                return 0.0m;
            }
            try
            {
                return Convert.ToDecimal(val);
            }
            catch (Exception ex)
            {
                throw new Exception($"“{memberPath}”无法转换成Decimal类型,当前计算的值为：“{val}”", ex);
            }
        }
        /// <summary>
        /// 获取成员表达式的值,并返回Double类型
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        public double GetDoubleMember(string memberPath)
        {
            var val = this.GetMember(memberPath);
            if (val == null)
            {
                // A missing value reads as zero, and conversion follows the same rules as the
                // decimal getter.
                return 0.0;
            }

            try
            {
                return Convert.ToDouble(val);
            }
            catch (Exception ex)
            {
                throw new Exception($"“{memberPath}”无法转换成Double类型,当前计算的值为：“{val}”", ex);
            }
        }
        /// <summary>
        /// 获取成员表达式的值,并返回Byte类型
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        public byte GetByteMember(string memberPath)
        {
            var val = this.GetMember(memberPath);
            if (val == null)
            {
                return 0;
            }

            try
            {
                // Values outside 0–255 raise an OverflowException, which is wrapped below with the
                // path and value.
                return Convert.ToByte(val);
            }
            catch (Exception ex)
            {
                throw new Exception($"“{memberPath}”无法转换成Byte类型,当前计算的值为：“{val}”", ex);
            }
        }
        /// <summary>
        /// 获取成员表达式的值,并返回int类型
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        public int GetIntMember(string memberPath)
        {
            var val = this.GetMember(memberPath);
            if (val == null)
            {
                return 0;
            }
            try
            {
                // Convert.ToInt32 rounds fractional values to the nearest even number: 2.5 gives 2
                // and 3.5 gives 4.
                return Convert.ToInt32(val);
            }
            catch (Exception ex)
            {
                throw new Exception($"“{memberPath}”无法转换成Int类型,当前计算的值为：“{val}”", ex);
            }
        }
        /// <summary>
        /// 获取成员表达式的值,并返回string类型
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        public string GetStringMember(string memberPath)
        {
            var val = this.GetMember(memberPath);
            if (val == null)
            {
                // Callers get an empty string, never null, for a missing member.
                return string.Empty;
            }

            try
            {
                return Convert.ToString(val);
            }
            catch (Exception ex)
            {
                throw new Exception($"“{memberPath}”无法转换成Strings类型,当前计算的值为：“{val}”", ex);
            }
        }

        /// <summary>
        /// 获取成员表达式的值,并返回DTO类型
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        public Ufida.T.EAP.Domains.DTO GetDtoMember(string memberPath)
        {
            var val = this.GetMember(memberPath);
            if (val == null)
            {
                return null;
            }

            try
            {
                // A value of any other type throws InvalidCastException, which is wrapped with the
                // path and value.
                return (Ufida.T.EAP.Domains.DTO)val;
            }
            catch (Exception ex)
            {
                throw new Exception($"“{memberPath}”无法转换成Dto类型,当前计算的值为：“{val}”", ex);
            }
        }

        /// <summary>
        /// 获取成员表达式的值,并返回DTO 列表类型
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        public IList GetDTOCollectionMember(string memberPath)
        {
            var val = this.GetMember(memberPath);
            if (val == null)
            {
                return null;
            }

            try
            {
                // The as operator yields null for a value that is not IList, so callers get null
                // both when the member is missing and when it is not a list.
                return val as IList ;
            }
            catch (Exception ex)
            {
                throw new Exception($"“{memberPath}”无法转换成List类型,当前计算的值为：“{val}”", ex);
            }
        }

        /// <summary>
        /// 获取成员表达式的值,并返回枚举类型
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        public EnumItem GetEnumMember(string memberPath)
        {
            var val = this.GetMember(memberPath);
            if (val == null)
            {
                return null;
            }

            try
            {
                // Only EnumItem instances pass. A raw enum or number fails the cast and is
                // rethrown with the path.
                return (EnumItem)val;
            }
            catch (Exception ex)
            {
                throw new Exception($"“{memberPath}”无法转换成枚举类型：EnumItem,当前计算的值为：“{val}”", ex);
            }
        }

        /// <summary>
        /// 设置成员的值
        /// </summary>
        /// <param name="memberPath">成员路径</param>
        /// <param name="memberValue">要赋于的值</param>
        public void SetMember(string memberPath, object memberValue)
        {
            var paths = Utils.SpiltMemberPath(memberPath);

            //第一级，用于定位变量
            var varName = paths[0];
            // After removing the variable name, the remaining segments are relative to the
            // variable's structure info.
            paths.RemoveAt(0);
            //获取到变量
            var runVarInfo = this.GetRunVarInfo(varName);

            if (runVarInfo == null)
            {
                throw new Exception($"找不到“{varName}”标识符。");
            }

            // A path that names only the variable assigns nothing and returns without an error.
            if (paths.Count <= 0)
            {
                //这个是不会出现的语法错误的情况。
                return;
            }

            //剩余的entity成员的表达式(不含下标）
            var entityMemberExp = string.Join(".", paths);
            //检查是否有错误的成员路径
            if (runVarInfo.Stru.FindEntityStruInfoByPath(entityMemberExp, true) == null)
            {
                throw new Exception($"“{memberPath}”无效，无法找到相关信息。");
            }

            // The full path was checked against the structure before any object is touched, so a
            // bad path throws without leaving half-created intermediates behind.
            var parentObj = runVarInfo.Value;
            var entityStru = runVarInfo.Stru;

            // Example "v.Lines.Qty" with paths [Lines, Qty]: at i=0, v.Lines is fetched or
            // created, and if it is a list, the item at its registered index becomes the parent.
            // At i=1, Qty is set on that item.
            for (int i = 0; i < paths.Count;i++)
            {
                var propName = paths[i];

                //最后一个路径
                if (i == paths.Count - 1)
                {
                    // The last segment is assigned directly on the current parent, with no
                    // structure lookup for this step.
                    Utils.SetMember(parentObj, propName, memberValue);
                    break;
                }
                {
                    var ruleExt = entityStru.ExtData as TranslateRunStruExt;
                    //根据计算后目标路径来给对应的实体属性赋值
                    //实体含有的属性信息,这儿应该是要从独立的实体结构信息中才能找到相关属性信息
                    var subEntityStru = entityStru.FindEntityStruInfoByName(propName);

                    //失败，没找到
                    if (subEntityStru == null)
                    {
                        // ruleExt is used only to describe the parent path in this error message.
                        throw new Exception($"“{ruleExt.ExpPathDesc}”中不存在“{propName}”属性。");
                    }

                    //获取现有对象
                    var curObj = Utils.GetObjectMember(parentObj, propName);
                    //如果现有目标对象为空(即还未创建）
                    if (curObj == null)
                    {
                        // A missing intermediate is built by the engine and then attached to the
                        // parent, so this step and later calls find it in place.
                        curObj = TranslateEngine.CreateMemberIfNotExist(parentObj, subEntityStru, propName, 0);

                        //最后再重新设置值
                        Utils.SetMember(parentObj, propName, curObj);
                    }
                    if (Utils.IsListObject(curObj))
                    {
                        var curRuleExt = subEntityStru.ExtData as TranslateRunStruExt;
                        // The index key comes from the sub-structure's ExpPath, not from the text
                        // walked so far as in GetMember. Both must name the same index entry for
                        // reads and writes to hit the same item.
                        var index = this.Indexs.GetByPath(curRuleExt.ExpPath);
                        //根据下标找对应的列表的值
                        parentObj = Utils.GetListItem(curObj, index, curRuleExt.ExpPathDesc);
                    }
                    else
                    {
                        parentObj = curObj;
                    }

                    // The structure info moves forward in step with the object, so the next
                    // segment is looked up under the right entity.
                    entityStru = subEntityStru;
                }
            }
        }

        /// <summary>
        /// 获取成员的类型
        /// </summary>
        /// <param name="memberPath"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public Type GetExpType(string memberPath)
        {
            // The type comes from structure info rather than from values, so it can be found even
            // while the member's value is null.
            var paths = Utils.SpiltMemberPath(memberPath);

            //第一级，用于定位变量
            var varName = paths[0];
            paths.RemoveAt(0);
            //获取到变量
            var runVarInfo = this.GetRunVarInfo(varName);

            if (runVarInfo == null)
            {
                // A null variable entry maps to Object instead of throwing.
                return typeof(Object);
            }

            // With no member segments, the variable's current runtime type is used, which requires
            // its value to be non-null.
            if (paths.Count <= 0)
            {
                //这个是不会出现的语法错误的情况。
                return runVarInfo.Value.GetType();
            }

            //剩余的entity成员的表达式(不含下标）
            var entityMemberExp = string.Join(".", paths);
            var entityStru = runVarInfo.Stru.FindEntityStruInfoByPath(entityMemberExp, true);

            //检查是否有错误的成员路径
            if (entityStru == null)
            {
                throw new Exception($"“{memberPath}”无效，无法找到相关信息。");
            }

            // The structure node found for the path supplies the type through
            // Utils.GetTypeByStruInfo.
            return Utils.GetTypeByStruInfo(entityStru);
        }



    }
}
