using System;

namespace Ufida.T.EAP.Domains.ValueObject
{
    /// <summary>
    /// One value of an enumeration that a DTO holds (a partner's type, a truck source, a receive
    /// mode): its id as stored in the row (e.g. '211'), its code (e.g. '01') and its name.
    /// </summary>
    [Serializable]
    public class EnumValue
    {
        public string Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }
    }
}
