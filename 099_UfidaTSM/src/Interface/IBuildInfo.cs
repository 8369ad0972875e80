using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// 产品及补丁安装包编译时的信息
    /// 解析安装程序中的编译信息xml文件
    /// </summary>
    public interface IBuildInfo
    {
        /// <summary>
        /// 获取产品安装包编译信息
        /// 包括产品名称、版本、iis端口号、
        /// </summary>
        /// <returns></returns>
        ProductBuildInfo GetProductBuildInfo();

        /// <summary>
        /// 获取补丁安装包编译信息
        /// </summary>
        /// <returns></returns>
        PatchBuildInfo GetPatchBuildInfo();

        /// <summary>
        /// 设置产品的版本信息
        /// </summary>
        void SetProductVersion(VersionTypeEnum version);

        /// <summary>
        /// 初始化产品版本
        /// </summary>
        void InitProductBuildInfo();


        /// <summary>
        /// 获取当前服务名
        /// </summary>
        string GetCurrentServiceName(string sericeName);

        /// <summary>
        /// 转换版本类型
        /// </summary>
        /// <param name="strVersion"></param>
        /// <returns></returns>
        VersionTypeEnum TransferVersion(string strVersion);
    }
}
