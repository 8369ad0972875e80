/*
 * Client kinds coded by number: PCs 1–2, phones 21–24, tablets 31–33; no member has value zero.
 */
namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// 客户端类型
    /// </summary>
    public enum ClientType
    {
        windowspc = 1,
        webpc = 2,
        android = 21,
        iphone = 22,
        winphone = 23,
        wap = 24,
        adndroidpad = 31,
        ipad = 32,
        winpad = 33,
    }
}
