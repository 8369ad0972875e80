using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.IDesktop.IDesktopDTO
{
    /// <summary>
    /// The items of a desktop solution as the browser posts them to be saved.
    /// </summary>
    [Serializable]
    public class SolutionItem
    {
        public int SolutionId { get; set; }

        public List<Dictionary<string, object>> Items { get; set; }
    }
}
