/*
 * Describes one field data type by numeric code, display label and SQL type text, and compares two
 * instances by their comma-joined text form.
 */
namespace Ufida.T.EAP.Dict {
    using System;

    public class FieldItemType {
        private int type;
        private string typeString;
        private string typeName;

        /// <summary>
        /// In DataFieldDict the second argument is the display label and the third the SQL type, so
        /// typeString receives "Integer" and typeName receives "int".
        /// </summary>
        public FieldItemType(int type, string typeString, string typeName) {
            this.TypeString = typeString;
            this.Type = type;
            this.TypeName = typeName;
        }

        /// <summary>
        /// Any object whose ToString yields the same text counts as equal, even if it is not a
        /// FieldItemType.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            return this.ToString().Equals(obj.ToString());
        }

        public override string ToString() {
            // The order is code, SQL type, label, so the Integer entry gives "1,int,Integer".
            return (this.Type + "," + this.TypeName + "," + this.TypeString);
        }

        public int Type {
            get {
                return this.type;
            }
            set {
                this.type = value;
            }
        }

        public string TypeName {
            get {
                return this.typeName;
            }
            set {
                this.typeName = value;
            }
        }

        public string TypeString {
            get {
                return this.typeString;
            }
            set {
                this.typeString = value;
            }
        }
    }
}
