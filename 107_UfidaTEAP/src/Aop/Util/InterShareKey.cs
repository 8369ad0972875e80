/*
 * A serializable pair of a cuid and a key, where only the key decides equality.
 */
using System;

namespace Ufida.T.EAP.Aop.Util
{
    [Serializable]
    public class InterShareKey
    {
        #region field

        private String cuid;
        public String Cuid {
            set {
                cuid = value;
            }
            get {
                return cuid;
            }
        }

        private Object key;

        public Object Key
        {
            set
            {
                key = value;
            }
            get
            {
                return key;
            }
        }
        #endregion

        #region constructors

        public InterShareKey(String cuid, Object key)
        {
            this.cuid = cuid;
            this.key = key;
        }

        public override bool Equals(object obj)
        {
            // Cuid is ignored: keys with equal Key values but different cuids compare equal and
            // hash alike, so they collide in a Hashtable. Key must be non-null, because both
            // Equals and GetHashCode call into it.
            if (!(obj is InterShareKey)) return false;
            return key.Equals(((InterShareKey)obj).key);
        }

        public override int GetHashCode() {
            return key.GetHashCode();
        }
        #endregion
    }
}
