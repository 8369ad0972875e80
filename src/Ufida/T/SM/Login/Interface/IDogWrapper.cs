namespace Ufida.T.SM.Login.Interface
{
    using Ufida.T.EAP.DataStruct.Context;

    /// <summary>
    /// 加密锁服务. Nothing in the project implements it: ServiceFactory's stand-in answers it
    /// "not licensed".
    /// </summary>
    public interface IDogWrapper
    {
        /// <summary>
        /// 是否有锁 (锁是否插紧)
        /// </summary>
        bool IsHasDog(VersionTypeEnum versionType);
    }
}
