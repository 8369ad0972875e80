using System;

namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    ///共享ShareKey用来表示服务端或客户端共享变量的键 
    /// </summary>
    [Serializable]
    public class ShareKey
    {
        /// <summary>
        /// cuid
        /// </summary>
        String cuid;
        /// <summary>
        /// Cuid
        /// </summary>
        public String Cuid
        {
            get { return cuid; }
            set { cuid = value; }
        }
        /// <summary>
        /// key
        /// </summary>
        object key;
        /// <summary>
        /// Key
        /// </summary>
        public object Key
        {
            get { return key; }
            set { key = value; }
        }
        /// <summary>
        /// 该对象包含2个属性cuid和key
        /// </summary>
        /// <param name="cuid">调用上下文ID</param>
        /// <param name="key">共享变量的键</param>
        public ShareKey(String cuid, Object key)
        {
            this.cuid = cuid;
            this.key = key;
        }
        /// <summary>
        /// 重写等于
        /// </summary>
        /// <param name="obj">比较的对象</param>
        /// <returns>cuid和key均相等时返回true</returns>
        public override bool Equals(object obj)
        {
            ShareKey other = obj as ShareKey;
            if (other == null)
            {
                return false;
            }
            // object.Equals treats two nulls as equal, so a null cuid or key is allowed.
            if (object.Equals(cuid, other.cuid) && object.Equals(key, other.key))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 重写获取HashCode
        /// </summary>
        /// <returns>由cuid和key计算的HashCode</returns>
        public override int GetHashCode()
        {
            // Equal keys give equal strings; for example, cuid "a" and key "b" give "a.b". ("a.b",
            // "c") and ("a", "b.c") share a hash, but Equals still separates them. Changing Cuid
            // or Key while the object is stored in a table makes the entry unreachable.
            return (this.cuid + "." + this.key).GetHashCode();
        }
    }
}
