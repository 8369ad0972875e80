namespace Ufida.T.Account.Interface.Model
{
    /// <summary>
    /// 请求携带的凭据
    /// </summary>
    public class special_token
    {
        /// <summary>
        /// 凭据类型
        /// </summary>
        public string Type { get; set; }
    }
}
