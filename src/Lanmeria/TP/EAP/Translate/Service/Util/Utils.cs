using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Lanmeria.TP.EAP.Translate.DTO;
using Ufida.T.EAP.Domains;

namespace Lanmeria.TP.EAP.Translate.Service.Util
{
    /// <summary>
    /// 单据转换用的对象、列表和结构的工具方法
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// 是否为列表对象
        /// </summary>
        public static bool IsListObject(this object obj)
        {
            return obj is IList;
        }

        public static bool IsDto(this object obj)
        {
            return obj is Ufida.T.EAP.Domains.DTO;
        }

        public static bool IsDynamic(this object obj)
        {
            return obj is System.Dynamic.IDynamicMetaObjectProvider;
        }

        public static bool IsDtoProperty(this Type type)
        {
            return typeof(Ufida.T.EAP.Domains.DTO).IsAssignableFrom(type);
        }

        /// <summary>
        /// 列表中下标为index的一行，不存在时为null
        /// </summary>
        /// <param name="desc">列表的说明，用于出错提示</param>
        public static object GetListItem(this object list, int index, string desc)
        {
            IList items = list as IList;
            if (items == null)
            {
                throw new Exception($"“{desc}”不是列表。");
            }
            return index >= 0 && index < items.Count ? items[index] : null;
        }

        /// <summary>
        /// 列表的行数
        /// </summary>
        public static int GetListCount(this object list, string desc)
        {
            IList items = list as IList;
            if (items == null)
            {
                throw new Exception($"“{desc}”不是列表。");
            }
            return items.Count;
        }

        /// <summary>
        /// 对象的成员值：DTO的字段(含动态属性)、字典的键或对象的属性
        /// </summary>
        public static object GetObjectMember(this object obj, string memberName)
        {
            if (obj == null)
            {
                return null;
            }
            if (obj is Ufida.T.EAP.Domains.DTO)
            {
                return ((Ufida.T.EAP.Domains.DTO)obj).GetFieldValue(memberName);
            }
            IDictionary<string, object> dic = obj as IDictionary<string, object>;
            if (dic != null)
            {
                object value;
                return dic.TryGetValue(memberName, out value) ? value : null;
            }
            PropertyInfo property = obj.GetType().GetProperty(memberName);
            return property == null ? null : property.GetValue(obj, null);
        }

        /// <summary>
        /// 对象是否有此成员
        /// </summary>
        public static bool MemberIsExist(this object obj, string memberName)
        {
            IDictionary<string, object> dic = obj as IDictionary<string, object>;
            if (dic != null)
            {
                return dic.ContainsKey(memberName);
            }
            return obj.GetType().GetProperty(memberName) != null;
        }

        /// <summary>
        /// 给对象的成员赋值，值转换为成员声明的类型
        /// </summary>
        public static void SetMember(this object obj, string memberName, object value)
        {
            IDictionary<string, object> dic = obj as IDictionary<string, object>;
            if (dic != null)
            {
                dic[memberName] = value;
                return;
            }
            PropertyInfo property = obj.GetType().GetProperty(memberName);
            if (property != null && property.CanWrite)
            {
                value = ToType(value, property.PropertyType);
            }
            if (obj is Ufida.T.EAP.Domains.DTO)
            {
                ((Ufida.T.EAP.Domains.DTO)obj).SetFieldValue(memberName, value);
                return;
            }
            if (property == null)
            {
                throw new Exception($"“{obj.GetType().Name}”没有成员“{memberName}”。");
            }
            property.SetValue(obj, value, null);
        }

        /// <summary>
        /// 列表元素的类型(如List&lt;T&gt;的T)
        /// </summary>
        public static Type GetEnumerableGenericArgumentType(Type type)
        {
            Type enumerable = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                ? type
                : type.GetInterfaces().FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable == null ? typeof(object) : enumerable.GetGenericArguments()[0];
        }

        /// <summary>
        /// 把成员路径分成各级名称，去掉下标，如“des.Details[1].Code”为des、Details、Code
        /// </summary>
        public static List<string> SpiltMemberPath(this string memberPath)
        {
            return memberPath.Split('.').Select(p => Regex.Replace(p, @"\[.*\]$", "").Trim()).ToList();
        }

        /// <summary>
        /// 结构对应的.NET类型
        /// </summary>
        public static Type GetTypeByStruInfo(this EntityStruInfo struInfo)
        {
            switch (struInfo.EntityType)
            {
                case EntityType.BOOL:
                    return typeof(bool);
                case EntityType.DATE:
                case EntityType.DATETIME:
                    return typeof(DateTime);
                case EntityType.DECIMAL:
                    return typeof(decimal);
                case EntityType.INT:
                case EntityType.ID:
                    return typeof(int);
                case EntityType.Double:
                    return typeof(double);
                case EntityType.Byte:
                    return typeof(byte);
                case EntityType.ENUM:
                    return typeof(EnumItem);
                case EntityType.DTO:
                    return DTOPool.FindType(struInfo.DtoClassName) ?? typeof(Ufida.T.EAP.Domains.DTO);
                case EntityType.DTOCOLLECTION:
                    return typeof(List<>).MakeGenericType(DTOPool.FindType(struInfo.DtoClassName) ?? typeof(Ufida.T.EAP.Domains.DTO));
                default:
                    return typeof(string);
            }
        }

        /// <summary>
        /// 按结构新建对象(字符串为null)
        /// </summary>
        public static object CreateObject(this EntityStruInfo struInfo)
        {
            Type type = struInfo.GetTypeByStruInfo();
            return type == typeof(string) ? null : Activator.CreateInstance(type);
        }

        /// <summary>
        /// 半角字符转为全角字符
        /// </summary>
        public static string ToFullWidthChar(string orgText)
        {
            if (orgText == null)
            {
                return null;
            }
            StringBuilder text = new StringBuilder(orgText.Length);
            foreach (char c in orgText)
            {
                if (c == ' ')
                {
                    text.Append('\u3000');
                }
                else if (c > ' ' && c < '\u007f')
                {
                    text.Append((char)(c + 0xFEE0));
                }
                else
                {
                    text.Append(c);
                }
            }
            return text.ToString();
        }

        private static object ToType(object value, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || t.IsInstanceOfType(value) || !(value is IConvertible) || !typeof(IConvertible).IsAssignableFrom(t) || t.IsEnum)
            {
                return value;
            }
            return Convert.ChangeType(value, t);
        }
    }
}
