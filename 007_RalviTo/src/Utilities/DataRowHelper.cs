/*
 * Converts raw database values to a requested type T. DBNull and any failed conversion return
 * default(T), and Nullable<...> targets are converted through their underlying type.
 */
using System;

namespace RalviTo.Utilities
{
    public static class DataRowHelper
    {
        public static T ToValueOrDefault<T>(this object obj)
        {
            try
            {
                Type t = typeof(T);
                if (obj == DBNull.Value)
                    return default(T);
                // For int? the value is converted to int first, since Convert.ChangeType cannot
                // target Nullable<int> directly. For example, "12" gives 12, while "abc" throws
                // and yields null.
                if (IsNullable(t) && t != typeof(String) && Nullable.GetUnderlyingType(t) != null)
                {
                    Type u = Nullable.GetUnderlyingType(t);
                    return (T)Convert.ChangeType(obj, u);
                }
                return (T)Convert.ChangeType(obj, typeof(T));
            }
            catch (Exception)
            {
                return default(T);
            }

        }
        public static bool IsNullable(Type type)
        {
            if (!type.IsValueType) return true;
            if (Nullable.GetUnderlyingType(type) != null) return true;
            return false;
        }
    }
}
