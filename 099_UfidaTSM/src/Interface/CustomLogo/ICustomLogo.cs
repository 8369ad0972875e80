using System.Collections.Generic;
using Ufida.T.SM.DTO.CustomLogo;

namespace Ufida.T.SM.Interface.CustomLogo
{
    /// <summary>
    /// 自定义logo
    /// </summary>
    public interface ICustomLogo
    {
        /// <summary>
        /// 获取账户登录的logo dto对象
        /// </summary>
        /// <returns></returns>
        CustomLogoDTO GetLoginLogo();
        /// <summary>
        /// 获取账户登录的logo图片
        /// </summary>
        /// <returns></returns>
        string GetLoginLogoImg();

        /// <summary>
        /// 通过账套 获取对应账套的Logo图片
        /// </summary>
        /// <param name="cAccNum"></param>
        /// <returns></returns>
        string GetLogoImg(string cAccNum);

        /// <summary>
        /// 获取主页的logo数据列表
        /// </summary>
        /// <param name="cAccNums">当前账户的登录的账套,没有账套传入null或者cAccNum.length==0</param>
        /// <returns></returns>
        List<CustomLogoDTO> GetPortalLogoList(List<string> cAccNums);


        /// <summary>
        /// 获取主页的logo dto对象
        /// </summary>
        /// <returns></returns>
        CustomLogoDTO GetPortalLogo();


        /// <summary>
        /// 保存登陆logo信息
        /// </summary>
        /// <param name="logo">logo</param>
        /// <returns></returns>
        bool SaveLoginLogo(CustomLogoDTO logo);

        /// <summary>
        /// 保存Portal主页logo信息
        /// </summary>
        /// <param name="logos">logo集合</param>
        /// <returns></returns>
        bool savePortalLogoList(List<CustomLogoDTO> logos);

        /// <summary>
        /// 获取管理员账户
        /// </summary>
        /// <returns>返回账户名称</returns>
        List<string> GetAdminCaccNums();


        /// <summary>
        /// 前端的base64发送编码报错，转义加号的问题
        /// 编码转换为原值
        /// </summary>
        /// <param name="allStr"></param>
        /// <returns></returns>
        Dictionary<string, string> DecImgBase64(string allStr);
    }
}
