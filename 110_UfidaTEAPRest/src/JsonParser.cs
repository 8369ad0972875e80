/*
 * Parses JSON text into objects whose members are read with dynamic access. JavaScriptSerializer
 * runs with DynamicJsonConverter registered for object, and the converter wraps a JSON object's
 * dictionary in a DynamicJsonObject. That wrapper answers property reads from the dictionary, and
 * turning these objects back into JSON is not supported.
 */
using Ufida.T.EAP.MessageCenter.Interface;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Linq;
using System.Security.Cryptography;
using System.Web.Script.Serialization;

namespace Ufida.T.EAP.Rest
{
    public class JsonParser
    {
        /// <summary>
        /// 动态解析json
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static dynamic Dynamic(string json)
        {
            var jsonSerializer = new JavaScriptSerializer();
            jsonSerializer.RegisterConverters(new[]{
                    new DynamicJsonConverter()
                });
            return jsonSerializer.Deserialize(json, typeof(object));
        }
        /// <summary>
        /// Dynamic字段转JSON
        /// </summary>
        public class DynamicJsonConverter : JavaScriptConverter
        {
            public override object Deserialize(IDictionary<string, object> dictionary, Type type, JavaScriptSerializer serializer)
            {
                if (dictionary.Any())
                {
                    // A one-entry object whose value is a string collapses to that string. For
                    // example, {"Token":"abc"} yields "abc" and not an object with a Token member.
                    if (dictionary.Count<KeyValuePair<string, object>>() == 1 && dictionary.Values.Single<object>() is string)
                    {
                        return dictionary.Values.Single<object>();
                    }
                    return new DynamicJsonObject(dictionary);
                }
                // An empty JSON object returns the converter instance itself, not a
                // DynamicJsonObject.
                return this;
            }
            public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
            {
                throw new NotSupportedException();
            }
            public override IEnumerable<Type> SupportedTypes => new ReadOnlyCollection<Type>(new List<Type>(new Type[] { typeof(object) }));
        }

        private class DynamicJsonObject : DynamicObject
        {
            /// <summary>
            /// 初始化数据
            /// </summary>
            /// <param name="dictionary"></param>
            public DynamicJsonObject(IDictionary<string, object> dictionary) => this.Dictionary = dictionary;

            private IDictionary<string, object> Dictionary { get; set; }

            public override bool TryGetMember(GetMemberBinder binder, out object result)
            {
                // A missing key reads as null and does not raise a binder error. A nested
                // dictionary is wrapped again, so chained reads such as obj.a.b keep working.
                result = Dictionary.ContainsKey(binder.Name) ? Dictionary[binder.Name] is IDictionary<string, object> y ? new DynamicJsonObject(y) : Dictionary[binder.Name] : null;
                return true;
            }
        }
    }

}
