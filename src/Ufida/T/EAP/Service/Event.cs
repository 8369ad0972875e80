namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// An event of the server's core event manager.
    /// </summary>
    public class Event
    {
        public Event(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public object Info { get; set; }

        public object Data { get; set; }

        public object Signal { get; set; }
    }
}
