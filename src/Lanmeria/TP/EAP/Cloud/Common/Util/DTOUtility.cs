using System;
using System.Reflection;

namespace Lanmeria.TP.EAP.Cloud.Common.Util
{
    public static class DTOUtility
    {
        /// <summary>
        /// Copies each readable property of source to the writable property of target with the
        /// same name (of any case) and a type that takes it; a null source copies nothing.
        /// </summary>
        public static void CopyProperties(object source, object target)
        {
            if (source == null || target == null)
            {
                return;
            }
            foreach (PropertyInfo from in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                PropertyInfo to = target.GetType().GetProperty(from.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (from.CanRead && to != null && to.CanWrite && to.PropertyType.IsAssignableFrom(from.PropertyType) && from.GetIndexParameters().Length == 0)
                {
                    to.SetValue(target, from.GetValue(source, null), null);
                }
            }
        }
    }
}
