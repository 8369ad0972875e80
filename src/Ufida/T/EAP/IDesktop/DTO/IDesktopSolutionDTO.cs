using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.IDesktop.DTO
{
    /// <summary>
    /// A user's desktop solution: its items and options.
    /// </summary>
    [Serializable]
    public class IDesktopSolutionDTO
    {
        public List<IDesktopSolutionItemDTO> Items { get; set; } = new List<IDesktopSolutionItemDTO>();

        public Dictionary<string, string> Options { get; set; }
    }
}
