using System;

namespace Ufida.T.EAP.AopBase.Inf
{
    /// <summary>
    /// The licence's answers.
    /// </summary>
    public interface ILicenseBP
    {
        /// <summary>
        /// The date by which licences and tokens are checked.
        /// </summary>
        DateTime GetNowDate();
    }
}
