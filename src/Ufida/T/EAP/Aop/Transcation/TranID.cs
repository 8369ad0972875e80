using System;

namespace Ufida.T.EAP.Aop.Transcation
{
    /// <summary>
    /// The id of a distributed transaction a call joins.
    /// </summary>
    [Serializable]
    public sealed class TranID
    {
        public TranID(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }

        public override string ToString()
        {
            return Id;
        }
    }
}
