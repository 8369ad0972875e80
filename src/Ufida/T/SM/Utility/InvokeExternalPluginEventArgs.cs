using System;

namespace Ufida.T.SM.Utility
{
    /// <summary>
    /// A call of an external plug-in's method, and what it gave.
    /// </summary>
    public class InvokeExternalPluginEventArgs : EventArgs
    {
        public string PluginName { get; set; }

        public string Method { get; set; }

        public object[] PluginArgs { get; set; }

        public bool Success { get; set; }

        public object ReturnObject { get; set; }
    }
}
