using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.GZQ.DTO;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// Statistic kinds. The first member is pinned to 1 and each later one takes the next value, so
    /// DataType9 is 9. Inserting a member shifts every later value.
    /// </summary>
    public enum StatisticDataType
    {
        /// <summary>
        /// 1      配置数  
        ///默认0  客户使用
        ////1  内部演示
        ////2  外部演示
        ////3  数据导入
        /// </summary>
        DataType1 = 1,

        /// <summary>
        /// 2  第三方服务器第一次使用，即简单找服务器
        /// </summary>
        DataType2,

        /// <summary>
        /// 3  微信预约登录
        ////默认值为0
        ////0 非预约登录
        ////1 预约登录
        /// </summary>
        DataType3,

        /// <summary>
        /// 4  企业微信微信登录
        ///1：是
        ///2：否--默认值
        /// </summary>
        DataType4,

        /// <summary>
        /// 5  SAAS 登录扫码登录统计
        ///1  手机扫码
        ///2 web端扫码
        ///3 其他配置登录
        /// </summary>
        DataType5,

        /// <summary>
        /// 6  SAAS登录数据统计
        ////0  自然人
        ////1  企业
        ////2  ISV
        /// </summary>
        DataType6,

        /// <summary>
        /// 7  登录失败统计
        /// </summary>
        DataType7,

        /// <summary>
        /// 8  登录模式统计：val：1：PC  2：手机； desc:描述
        /// </summary>
        DataType8,

        /// <summary>
        /// 9  登录模式统计（ios，android）：val：1：PC  2：手机； desc:描述
        /// </summary>
        DataType9
    }

    /// <summary>
    /// Records usage statistics. Overloads differ only in how the user is identified: a UserInfo,
    /// or a name plus account number.
    /// </summary>
    public interface IStatistic
    {
        void RecordAction(StatisticInfo statisticInfo);

        /// <summary>
        /// Records a status value rather than an action, with the same arguments as the matching
        /// RecordAction.
        /// </summary>
        void RecordStatus(string actionId, UserInfo userInfo, ClientType clientType, int val);

        void RecordAction(string actionId, UserInfo userInfo, ClientType clientType, int val);

        void RecordAction(string actionId, UserInfo userInfo);
        /// <summary>
        /// Same as the three-string overload, with an extra device code.
        /// </summary>
        void RecordAction(string actionId, string username, string accountnum, string DevCode);

        void RecordAction(string actionId, string username, string accountnum);

        /// <summary>
        /// Counts a visit of the site's page (a buried point of the portal).
        /// </summary>
        object AddSiteVisitCountLog(int id, string value);

        /// <summary>
        /// System-level action with no client type.
        /// </summary>
        void RecordSystemAction(string actionId, UserInfo userInfo, int val);

        /// <summary>
        /// Takes the password already as an MD5 string, never the plain text.
        /// </summary>
        void RecordLogin(UserInfo userInfo, string md5Password);

        /// <summary>
        /// App login variant that adds a free-text description.
        /// </summary>
        void RecordLoginForApp(UserInfo userInfo, string md5Password, string desc);

        /// <summary>
        /// Uploads a statistics DTO for a single account number.
        /// </summary>
        void Upload(StatisticDTO dto, string acc_num);
    }
}
