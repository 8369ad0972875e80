using System.Collections.Generic;
using Ufida.T.EAP.IDesktop.DTO;

namespace Ufida.T.EAP.IDesktop.Interface
{
    /// <summary>
    /// Loads the items of a desktop solution with their data.
    /// </summary>
    public interface IDesktopInitLoad
    {
        List<IDesktopSolutionItemDTO> LoadItemList(IDesktopSolutionDTO solution);
    }
}
