using System;
using System.Text.RegularExpressions;

namespace Ufida.T.EAP.DataStruct.SystemVo
{
    /// <summary>
    /// 参数过滤: a request value that a page hands on into a lookup (a module or menu name, a data
    /// source key, a voucher name, a return address) is refused when it carries SQL or script
    /// injection; callers catch the refusal or let it end the request.
    /// </summary>
    public static class FilterInfo
    {
        private static readonly Regex dangerous = new Regex(@"'|;|--|/\*|<|>");

        public static void FilterParameter(string parameter)
        {
            if (parameter != null && dangerous.IsMatch(parameter))
            {
                throw new Exception("有危险数据！");
            }
        }
    }
}
