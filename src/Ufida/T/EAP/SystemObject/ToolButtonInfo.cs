using System;

namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// A toolbar button of a menu's page as the operation service gives it: its function name and
    /// its title.
    /// </summary>
    [Serializable]
    public class ToolButtonInfo
    {
        public string Name { get; set; }

        public string Title { get; set; }
    }
}
