// Stand-in for the licence server's answers (not rebuilt): its date is this machine's clock, so
// the expiry checks made with it stay in force.
using System;

namespace Ufida.T.EAP.AopBase.Inf
{
    public class LicenseBP : ILicenseBP
    {
        public DateTime GetNowDate()
        {
            return DateTime.Now;
        }
    }
}
