// Stand-in for the business services that nothing in the project implements (the product's
// server, far larger than its callers, is not rebuilt). ServiceFactory hands each call of such a
// service here (the ServiceStandIn setting names this class), and the call is answered with the
// empty value of its return type: null, 0, false, an empty collection, array or table. A
// licence, dongle, trial or expiry question is answered "not licensed": a question whether
// something is expired, overdue or a trial is answered true, every other yes/no question false.
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Text.RegularExpressions;

namespace ServiceStandIn
{
    public static class UnimplementedService
    {
        private static readonly Regex restricted = new Regex("expire|overdue|outofdate|trial", RegexOptions.IgnoreCase);

        public static object Answer(MethodInfo method, object[] args)
        {
            Type type = method.ReturnType;
            if (type == typeof(void) || type == typeof(string))
            {
                return null;
            }
            if (type == typeof(bool))
            {
                return restricted.IsMatch(method.Name);
            }
            if (type.IsValueType)
            {
                return Activator.CreateInstance(type);
            }
            if (type.IsArray)
            {
                return Array.CreateInstance(type.GetElementType(), 0);
            }
            if (type == typeof(DataTable) || type == typeof(DataSet))
            {
                return Activator.CreateInstance(type);
            }
            ConstructorInfo table = type.GetConstructor(new[] { typeof(DataTable) });
            if (table != null)
            {
                // the project's table (UFTable) around an empty table
                return table.Invoke(new object[] { new DataTable() });
            }
            if (type.IsInterface && typeof(IEnumerable).IsAssignableFrom(type))
            {
                return EmptyCollection(type);
            }
            if (!type.IsAbstract && typeof(IEnumerable).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
            {
                return Activator.CreateInstance(type);
            }
            return null;
        }

        /// <summary>
        /// An empty list or dictionary that the collection interface accepts.
        /// </summary>
        private static object EmptyCollection(Type type)
        {
            if (type.IsGenericType)
            {
                Type[] arguments = type.GetGenericArguments();
                Type collection = arguments.Length == 2
                    ? typeof(System.Collections.Generic.Dictionary<,>).MakeGenericType(arguments)
                    : typeof(System.Collections.Generic.List<>).MakeGenericType(arguments);
                return type.IsAssignableFrom(collection) ? Activator.CreateInstance(collection) : null;
            }
            return typeof(IDictionary).IsAssignableFrom(type) ? (object)new Hashtable() : new ArrayList();
        }
    }
}
