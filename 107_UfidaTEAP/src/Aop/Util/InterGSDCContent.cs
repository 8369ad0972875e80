using System;
using System.Collections;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// 跨GSDC的全局上下文
    /// </summary>
    [Serializable]
    public sealed class InterGSDCContent
    {
        /// <summary>
        /// Private constructor: the only instance is the one INSTANCE() creates.
        /// </summary>
        private InterGSDCContent(){}
		/// <summary>
		/// 内部存有的全局上下文对象
		/// </summary>
		private static Hashtable hsData;
		/// <summary>
		/// 确保多线程下,对InterGSDCContent对象访问的同步
		/// </summary>
		private static object CONTEXT_LOCK = new object();

		/// <summary>
		/// InterGSDCContent对象实例
		/// </summary>
		private static InterGSDCContent SC;

		/// <summary>
		/// 得到InterGSDCContent实例.
		/// </summary>
		/// <returns>
		/// 全局上下文对象
		/// </returns>
		public static InterGSDCContent INSTANCE()
		{
			// The static members below use hsData, which only INSTANCE() creates, so INSTANCE()
			// must run once before any of them.
			if(SC == null)
			{
				lock(CONTEXT_LOCK)
				{
					// Checked again under the lock so two threads that both saw null do not each
					// create an instance and replace hsData.
					if(SC == null)
					{
						hsData = Hashtable.Synchronized(new Hashtable());
						SC = new InterGSDCContent();
					}
				}
			}
			return SC;
		}

		/// <summary>
		/// 清空全部的该类对象所存储的缓存
		/// </summary>
		public static void Clear()
		{
			hsData.Clear();
		}

		/// <summary>
		/// Has the same effect as Clear.
		/// </summary>
		public static void ClearAll()
		{
			hsData.Clear();
		}

		/// <summary>
		/// Hashtable对象的数量
		/// </summary>
		/// <value>The count.</value>
		public static int Count
		{
			get
			{
				return hsData.Count;
			}
		}

		/// <summary>
		/// 从缓存池里，取得相应的对象
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public static object GetAttribute(object key) {
			// A key that is not present gives null, the same as a key stored with null.
			return hsData[key];
		}

        

		/// <summary>
		/// 判断在缓存中是否存在该key值的对象
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public static bool ContainsKeyInGlobal(object key) {
			return hsData.ContainsKey(key);
		}
		/// <summary>
		/// 判断在缓存中是否存在该key值的对象
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public static bool ContainsKeyInGlobalWithOutMySelf(object key) 
		{
			return hsData.ContainsKey(key);
		}
		/// <summary>
		/// 判断在缓存中是否存在该key值的对象
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public static bool ContainsKey(object key) 
		{
			return hsData.ContainsKey(key);
		}

		/// <summary>
		/// 清除缓存中的对象
		/// </summary>
		/// <param name="key">缓存的名称</param> 
		public static void RemoveAttribute(object key) 
		{
			// Removing a key that is not present does nothing.
			hsData.Remove(key);
		}

		/// <summary>
		/// 设置缓存池中的值
		/// </summary>
		/// <param name="key">关键值，可在获取缓存对象时用到</param>
		/// <param name="value">缓存的对象值</param>
		public static void SetAttribute(object key, object value) {
			//检验参数
			if(key == null || value == null) return;

			//最后装入缓存池中
			hsData[key] = value;
		}
    }
}
