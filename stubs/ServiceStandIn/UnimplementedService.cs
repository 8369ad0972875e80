// Stand-in for the business services that nothing in the project implements (the product's
// server, far larger than its callers, is not rebuilt). ServiceFactory hands each call of such a
// service to the stand-in that the ServiceStandIn setting names: on the site the sign-in
// stand-in, which answers who is signed in and what that user may do and hands every other call
// here. The call is answered with the empty value of its return type, and each ref or out
// argument with the empty value of its type, by the same rule: 0, false, an empty string,
// collection, array or table, for a class that can be made without arguments a new instance whose
// string and collection members are empty, and for another interface an object of it whose calls
// are answered by the same rule (the product's server always answers an object where it answers a
// class or an interface). A licence, dongle, trial or expiry question is answered "not licensed":
// a question whether something is expired, overdue or a trial is answered true, every other
// yes/no question false, and any other answer of such a question is null.
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text.RegularExpressions;

namespace ServiceStandIn
{
    public static class UnimplementedService
    {
        private static readonly Regex restricted = new Regex("expire|overdue|outofdate|trial", RegexOptions.IgnoreCase);
        private static readonly Regex licence = new Regex("licen|dog|dongle|expire|overdue|outofdate|trial", RegexOptions.IgnoreCase);

        public static object Answer(MethodInfo method, object[] args)
        {
            ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].ParameterType.IsByRef)
                {
                    args[i] = Value(method, parameters[i].ParameterType.GetElementType());
                }
            }
            return Value(method, method.ReturnType);
        }

        /// <summary>
        /// The answer of the method of a value of the type: its return value or a ref/out argument.
        /// </summary>
        private static object Value(MethodInfo method, Type type)
        {
            if (type == typeof(bool))
            {
                return restricted.IsMatch(method.Name);
            }
            if (type == typeof(void) || (!type.IsValueType && licence.IsMatch(method.Name)))
            {
                return null;
            }
            return Empty(type, true);
        }

        /// <summary>
        /// The empty value of a type; a class's string and collection members are made empty when members is set.
        /// </summary>
        private static object Empty(Type type, bool members)
        {
            if (type == typeof(string))
            {
                return string.Empty;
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
            if (type.IsInterface && members)
            {
                return new EmptyObject(type).GetTransparentProxy();
            }
            if (type.IsAbstract || type.IsInterface || type == typeof(object) || type.GetConstructor(Type.EmptyTypes) == null)
            {
                return null;
            }
            object value = Activator.CreateInstance(type);
            if (members && !typeof(IEnumerable).IsAssignableFrom(type))
            {
                foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (IsEmptied(property.PropertyType) && property.CanRead && property.CanWrite
                        && property.GetIndexParameters().Length == 0 && property.GetValue(value, null) == null)
                    {
                        property.SetValue(value, Empty(property.PropertyType, false), null);
                    }
                }
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (IsEmptied(field.FieldType) && !field.IsInitOnly && field.GetValue(value) == null)
                    {
                        field.SetValue(value, Empty(field.FieldType, false));
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// A member that a new instance's empty value gives: a string, a collection or a table.
        /// </summary>
        private static bool IsEmptied(Type type)
        {
            return typeof(IEnumerable).IsAssignableFrom(type) || type == typeof(DataTable) || type == typeof(DataSet);
        }

        /// <summary>
        /// An object of an interface whose calls are answered as the service's are.
        /// </summary>
        private class EmptyObject : RealProxy
        {
            public EmptyObject(Type type) : base(type)
            {
            }

            public override IMessage Invoke(IMessage message)
            {
                IMethodCallMessage call = (IMethodCallMessage)message;
                object[] args = call.Args;
                return new ReturnMessage(Answer((MethodInfo)call.MethodBase, args), args, args.Length, call.LogicalCallContext, call);
            }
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
