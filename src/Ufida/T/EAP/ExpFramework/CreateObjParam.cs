using System;

namespace Ufida.T.EAP.ExpFramework
{
    /// <summary>
    /// 转换时创建目标对象(成员或列表的一行)的参数
    /// </summary>
    public class CreateObjParam
    {
        /// <summary>
        /// 要创建的类型
        /// </summary>
        public Type CreateType { get; set; }

        /// <summary>
        /// 所属的父对象
        /// </summary>
        public object Parent { get; set; }

        /// <summary>
        /// 是否为列表中的一行
        /// </summary>
        public bool IsInList { get; set; }
    }
}
