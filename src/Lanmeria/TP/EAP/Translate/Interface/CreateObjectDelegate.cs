using Ufida.T.EAP.ExpFramework;

namespace Lanmeria.TP.EAP.Translate.Interface
{
    /// <summary>
    /// 单据转换时创建目标单据中不存在的对象(成员或列表的一行)；返回null时由转换引擎自己创建
    /// </summary>
    public delegate object CreateObjectDelegate(CreateObjParam param);
}
