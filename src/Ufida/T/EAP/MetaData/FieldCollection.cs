using System.Collections.Generic;

namespace Ufida.T.EAP.MetaData
{
    /// <summary>
    /// The fields of an entity, in their order.
    /// </summary>
    public class FieldCollection : List<Field>
    {
        public FieldCollection(IEnumerable<Field> fields)
            : base(fields)
        {
        }

        public bool IsEmpty
        {
            get { return Count == 0; }
        }
    }
}
