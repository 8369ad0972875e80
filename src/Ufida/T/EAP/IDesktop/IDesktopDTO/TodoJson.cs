using System;

namespace Ufida.T.EAP.IDesktop.IDesktopDTO
{
    /// <summary>
    /// A to-do entry of the desktop: the script that shows it and the service it belongs to,
    /// which orders the entries.
    /// </summary>
    [Serializable]
    public class TodoJson
    {
        public TodoJson(int tService, string name, string js, string data)
        {
            TService = tService;
            Name = name;
            JS = js;
            Data = data;
        }

        public int TService { get; set; }

        public string Name { get; set; }

        public string JS { get; set; }

        public string Data { get; set; }
    }
}
