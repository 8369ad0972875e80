namespace Ufida.T.SM.UIP.Base
{
    /// <summary>
    /// The page base of the system-management and business pages: the platform's page base (skin,
    /// control styles).
    /// </summary>
    public class BasePage : Ufida.T.EAP.UIP.Base.BasePage
    {
    }
}
