/*
 * Declares reading the card numbers not yet certificated for cloud, and setting one status on a
 * list of card numbers.
 */
using System.Collections.Generic;
using Ufida.T.SM.DTO;

namespace Ufida.T.SM.Interface.OrgCertification
{
    public interface IOrgCertificate
    {
        List<string> GetAllNotCertificatedCardNosForCloud();
        void UpdateCertificationStatusForCloud(List<string> cardnos, int status);
    }
}
