using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Lanmeria.TP.Staticize.UIP
{
	/// <summary>
	/// 被转换为静态页的url和转换前原始动态页url的关系映射
	/// </summary>
	public class TransformedMap
	{
		static TransformedMap()
		{
			_lock = new object();
			if (_dic == null)
			{
				lock (_lock)
				{
					if (_dic == null)
					{
						_dic = new Dictionary<string, string>();
					}
				}
			}
		}

		public static void Add(string staticUrl, string dynamicUrl)
		{
			// Keys are bare file names without query or folder, so two addresses sharing a file
			// name in different folders share one entry and the first one added is kept.
			var key = GetStaticFileName(staticUrl);
			// The lock is taken for every add, and the key is checked inside it so concurrent
			// adds cannot insert the same key twice.
			lock (_lock)
			{
				if (!_dic.ContainsKey(key))
				{
					if (!_dic.ContainsKey(key))
					{
						_dic.Add(key, dynamicUrl);
					}
				}
			}
		}

		public static string GetDynamicUrl(string staticUrl)
		{
			var key = GetStaticFileName(staticUrl);
			var queryStr = GetQueryString(staticUrl);

			// The stored address loses its own query and takes the query of the static address
			// instead; unknown names come back unchanged.
			lock (_lock)
			{
				if (_dic.ContainsKey(key)) 
					return StaticizeUtility.RemoveUrlParams(_dic[key]) + queryStr;
				else
					return staticUrl;
			}
		}

		#region 静态辅助方法
		/// <summary>
		/// 获取静态文件的文件名
		/// </summary>
		/// <param name="staticUrl"></param>
		/// <returns></returns>
		private static string GetStaticFileName(string staticUrl)
		{
			return Path.GetFileName(StaticizeUtility.RemoveUrlParams(staticUrl));
		}

		/// <summary>
		/// 获取url后的参数
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		private static string GetQueryString(string url)
		{
			if (!url.Contains("?"))
				return string.Empty;

			return url.Substring(url.IndexOf("?"));
		}
		#endregion 静态辅助方法


		#region Static

		private static Dictionary<string, string> _dic;

		private static object _lock;
		#endregion Static
	}
}
