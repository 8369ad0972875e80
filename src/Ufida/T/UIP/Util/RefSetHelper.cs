namespace Ufida.T.UIP.Util
{
    /// <summary>
    /// The AjaxPro type the reference (picker) pages register, so that the client script of their
    /// reference boxes can call back through it.
    /// </summary>
    public class RefSetHelper
    {
    }
}
