using System;

namespace Ufida.T.SM.Interface.RunManage
{
    /// <summary>
    /// 服务未启用托管时，使用子线程代理的方式调用服务
    /// 该接口定义了代理该动态调用的方式
    /// </summary>
   public interface IProxyObject
    {
       /// <summary>
       /// 加载程序集
       /// </summary>
       /// <param name="path"></param>
       void LoadAssembly(String path);

       /// <summary>
       /// 调用程序集中指定的方法
       /// </summary>
       /// <param name="fullClassName"></param>
       /// <param name="methodName"></param>
       /// <param name="types"></param>
       /// <param name="args"></param>
       /// <returns></returns>
       object Invoke(String fullClassName, String methodName, Type[] types, params Object[] args);
    }
}
