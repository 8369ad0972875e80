using System.Collections.Generic;
using Ufida.T.EAP.IDesktop.DTO;

namespace Ufida.T.EAP.IDesktop.Interface
{
    /// <summary>
    /// The desktop items a portal supports.
    /// </summary>
    public interface IPortalDataProvider
    {
        List<IDesktopSolutionItemDTO> GetAllSupportedItemsDTO(string portalId);
    }
}
