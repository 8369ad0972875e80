using System;
using System.Collections;

namespace Ufida.T.EAP.Domains
{
    /// <summary>
    /// The base data-transfer object that business DTOs are passed as (e.g. a voucher handed to the GL AI invoice service).
    /// </summary>
    [Serializable]
    public class DTO : ICloneable
    {
        public object ID { get; set; }

        /// <summary>
        /// The row version the DTO was read with.
        /// </summary>
        public string Ts { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The full name of the DTO's class (not part of the DTO's data).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DtoClassName
        {
            get { return GetType().FullName; }
        }

        /// <summary>
        /// The value of the named property as text, or null.
        /// </summary>
        public string GetString(string name)
        {
            System.Reflection.PropertyInfo property = GetType().GetProperty(name);
            object value = property == null ? null : property.GetValue(this, null);
            return value == null ? null : value.ToString();
        }

        /// <summary>
        /// While true, the setters record the names of the properties they change in ChangedProperty.
        /// </summary>
        public bool RecordChange { get; set; } = true;

        /// <summary>
        /// While true, a property set to null is recorded as changed too; otherwise that change is dropped.
        /// </summary>
        public bool RecordDynamicNullValue { get; set; }

        /// <summary>
        /// The names of the changed properties, each once, in the order they first changed.
        /// </summary>
        public ArrayList ChangedProperty { get; set; } = new ArrayList();

        /// <summary>
        /// Properties beyond the declared ones: each key at the same index as its value.
        /// </summary>
        public ArrayList DynamicPropertyKeys { get; set; } = new ArrayList();

        public ArrayList DynamicPropertyValues { get; set; } = new ArrayList();

        /// <summary>
        /// Sets the declared property of the name, else the dynamic property of the name (added
        /// when new).
        /// </summary>
        public void SetFieldValue(string name, object value)
        {
            System.Reflection.PropertyInfo property = GetType().GetProperty(name);
            if (property != null && property.CanWrite)
            {
                property.SetValue(this, value, null);
                return;
            }
            int index = DynamicPropertyKeys.IndexOf(name);
            if (index < 0)
            {
                DynamicPropertyKeys.Add(name);
                DynamicPropertyValues.Add(value);
            }
            else
            {
                DynamicPropertyValues[index] = value;
            }
        }

        /// <summary>
        /// Whether the DTO is new, changed or to be deleted: what saving it does.
        /// </summary>
        public DTOStatus Status { get; set; }

        /// <summary>
        /// Sets the dynamic property of the name (added when new), even where a declared property
        /// has that name.
        /// </summary>
        public void SetDynamicFieldValue(string name, object value)
        {
            int index = DynamicPropertyKeys.IndexOf(name);
            if (index < 0)
            {
                DynamicPropertyKeys.Add(name);
                DynamicPropertyValues.Add(value);
            }
            else
            {
                DynamicPropertyValues[index] = value;
            }
        }

        /// <summary>
        /// The dynamic property of the name, or null when the DTO has none.
        /// </summary>
        public object GetDynamicFieldValue(string name)
        {
            int index = DynamicPropertyKeys.IndexOf(name);
            return index < 0 ? null : DynamicPropertyValues[index];
        }

        /// <summary>
        /// Removes the dynamic property of the name; nothing when the DTO has none.
        /// </summary>
        public void RemoveDynamicFieldValue(string name)
        {
            int index = DynamicPropertyKeys.IndexOf(name);
            if (index >= 0)
            {
                DynamicPropertyKeys.RemoveAt(index);
                DynamicPropertyValues.RemoveAt(index);
            }
        }

        /// <summary>
        /// Keeps the dynamic properties as a JSON object in the named text field, the form
        /// LoadDynPropertyFromField reads (the field itself left out).
        /// </summary>
        public void SaveDynPropertyToField(string fieldName)
        {
            Newtonsoft.Json.Linq.JObject json = new Newtonsoft.Json.Linq.JObject();
            for (int i = 0; i < DynamicPropertyKeys.Count; i++)
            {
                string key = (string)DynamicPropertyKeys[i];
                if (key != fieldName)
                {
                    json[key] = DynamicPropertyValues[i] == null ? null : Newtonsoft.Json.Linq.JToken.FromObject(DynamicPropertyValues[i]);
                }
            }
            SetFieldValue(fieldName, json.ToString(Newtonsoft.Json.Formatting.None));
        }

        /// <summary>
        /// The name of the DTO a weak-typed DTO stands for: its fields are all dynamic properties.
        /// </summary>
        public string WeakTypeDtoName { get; set; }

        public bool IsWeakType
        {
            get { return !string.IsNullOrEmpty(WeakTypeDtoName); }
        }

        /// <summary>
        /// Loads the dynamic properties kept as a JSON object in the named text field (e.g.
        /// DynPropertyString = {"enabletranslate":"1"}).
        /// </summary>
        public void LoadDynPropertyFromField(string fieldName)
        {
            string text = GetFieldValue(fieldName) as string;
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }
            foreach (System.Collections.Generic.KeyValuePair<string, Newtonsoft.Json.Linq.JToken> property in Newtonsoft.Json.Linq.JObject.Parse(text))
            {
                SetDynamicFieldValue(property.Key, property.Value is Newtonsoft.Json.Linq.JValue ? ((Newtonsoft.Json.Linq.JValue)property.Value).Value : property.Value.ToString());
            }
        }

        /// <summary>
        /// As LoadDynPropertyFromField(fieldName); with loadXml, a property whose value is XML
        /// text (e.g. a voucher's MultiDetailsUDI) is kept as the loaded XmlDocument.
        /// </summary>
        public void LoadDynPropertyFromField(string fieldName, bool loadXml)
        {
            LoadDynPropertyFromField(fieldName);
            if (!loadXml)
            {
                return;
            }
            foreach (object key in new System.Collections.ArrayList(DynamicPropertyKeys))
            {
                string text = GetFieldValue((string)key) as string;
                if (text != null && text.TrimStart().StartsWith("<"))
                {
                    System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                    document.LoadXml(text);
                    SetDynamicFieldValue((string)key, document);
                }
            }
        }

        /// <summary>
        /// The declared or dynamic property of the name, or null when the DTO has none.
        /// </summary>
        public object GetFieldValue(string name)
        {
            System.Reflection.PropertyInfo property = GetType().GetProperty(name);
            if (property != null)
            {
                return property.GetValue(this, null);
            }
            int index = DynamicPropertyKeys.IndexOf(name);
            return index < 0 ? null : DynamicPropertyValues[index];
        }

        /// <summary>
        /// Called by a setter with the value it is about to overwrite and the new one: records the
        /// property as changed when the value differs.
        /// </summary>
        protected void ToChanged(string propertyName, object oldValue, object newValue)
        {
            if (!RecordChange || Equals(oldValue, newValue) || (newValue == null && !RecordDynamicNullValue))
            {
                return;
            }
            if (!ChangedProperty.Contains(propertyName))
            {
                ChangedProperty.Add(propertyName);
            }
        }

        /// <summary>
        /// A copy of the fields, with change and dynamic-property lists of its own. DTOs that hold
        /// related DTOs override it to copy those too.
        /// </summary>
        public virtual object Clone()
        {
            DTO copy = (DTO)MemberwiseClone();
            copy.ChangedProperty = new ArrayList(ChangedProperty);
            copy.DynamicPropertyKeys = new ArrayList(DynamicPropertyKeys);
            copy.DynamicPropertyValues = new ArrayList(DynamicPropertyValues);
            return copy;
        }
    }
}
