using System;
using System.Collections.Generic;

namespace Lanmeria.TP.EAP.Translate.Service.Entitys
{
    /// <summary>
    /// 运行时索引值类
    /// </summary>
    public class RuntimeIndexs
    {
        /// <summary>
        /// 运行时变量值
        /// </summary>
        private Dictionary<string, int> _index_values = new Dictionary<string, int>();

        /// <summary>
        /// 列表索引变量名称
        /// </summary>
        private Dictionary<string, string> _listIndexVarNames = new Dictionary<string, string>();

        /// <summary>
        /// 索引变量是否存在
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ExistIndex(string key)
        {
            return _index_values.ContainsKey(key);
        }

        /// <summary>
        /// 获取索引变量值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public int Get(string key)
        {
            // An undefined index is an error rather than a default of 0, so a missing loop
            // variable surfaces instead of silently reading the first item.
            if (_index_values.ContainsKey(key))
            {
                return _index_values[key];
            }
            else 
            {
                throw new Exception($"未定义索引变量：{key}");
            }
        }

        /// <summary>
        /// 通过路径获取索引变量值
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public int GetByPath(string path)
        {
            // A path resolves in two steps: path to variable name, then variable name to value.
            // Both must be registered, or an exception is thrown.
            if (!_listIndexVarNames.ContainsKey(path))
            {
                throw new Exception($"未定义“{path}”所对应的索引值变量。");
            }
            return Get(_listIndexVarNames[path]);
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="val"></param>
        public void Set(string key, int val)
        {
            _index_values[key] = val;
        }

        /// <summary>
        /// 设置索引变量对应值
        /// </summary>
        /// <param name="path">索引变量值路径</param>
        /// <param name="key">索引变量名</param>
        /// <param name="val">索引变量值</param>
        public void SetByPath(string path,string key, int val)
        {
            // The last registration wins. Re-registering a path points it at the new variable
            // name.
            _listIndexVarNames[path] = key;

            Set(key, val);
        }

        /// <summary>
        /// 设置索引变量的依赖关系,即本索引变量是依赖“dependencyVarName”所对应索引变量的
        /// </summary>
        /// <param name="path">依赖的变量值路径</param>
        /// <param name="dependencyVarName">依赖索引变量名</param>
        public void SetDependency(string path, string dependencyVarName)
        {
            // This maps a path to an existing index variable without setting a value. The path
            // then reads that variable's current value, and Get throws until it has been set.
            _listIndexVarNames[path] = dependencyVarName;
        }
    }
}
