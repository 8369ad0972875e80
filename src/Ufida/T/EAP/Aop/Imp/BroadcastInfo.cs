namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// What a broadcast carries to its listeners.
    /// </summary>
    public class BroadcastInfo
    {
        private string message;
        private object data;
        private bool br;

        public string getMessage()
        {
            return message;
        }

        public void setMessage(string message)
        {
            this.message = message;
        }

        public object getData()
        {
            return data;
        }

        public void setData(object data)
        {
            this.data = data;
        }

        public bool isbr()
        {
            return br;
        }

        public void setbr(bool br)
        {
            this.br = br;
        }
    }
}
