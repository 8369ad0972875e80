using System.Collections;

namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The values a page or service keeps in the current user's session.
    /// </summary>
    public interface ISession
    {
        object this[string key] { get; set; }

        void Add(string key, object o);

        void Remove(string key);

        void Clear();

        bool CanBeUsed();

        ICollection Keys { get; }

        int Timeout { get; set; }
    }
}
