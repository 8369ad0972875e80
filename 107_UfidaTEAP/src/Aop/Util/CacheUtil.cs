using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Aop.Util
{
	/// <summary>
	/// cache 缓存管理器，对外开放接口，所有对缓存的设置，取值，清除等的操作需调用该类中
	/// 的静态方法
	/// </summary>
	public sealed class CacheUtil
	{
        /// <summary>
        /// Holds no state, so the constructor does nothing.
        /// </summary>
        public CacheUtil()
        {
        }
	}
}
