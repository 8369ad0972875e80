using System;

namespace Ufida.T.EAP.AppBase
{
    /// <summary>
    /// The data handed to the handlers of an application event (e.g. the layout table of a grid
    /// whose column set was just loaded).
    /// </summary>
    public class AppEventArgs : EventArgs
    {
        private object data;

        public AppEventArgs(object data)
        {
            this.data = data;
        }

        public object Data
        {
            get { return data; }
        }
    }
}
