// Stand-in for the Omu.ValueInjecter library: only the InjectFrom extension the program calls,
// copying same-named, same-typed public properties from the source onto the target.
using System.Linq;
using System.Reflection;

namespace Omu.ValueInjecter
{
    public static class InjectFromExtensions
    {
        /// <summary>
        /// Copies every public readable property of source to the target's public writable property
        /// of the same name and type; returns the target.
        /// </summary>
        public static object InjectFrom(this object target, object source)
        {
            if (target == null || source == null)
            {
                return target;
            }
            var targetProperties = target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (var sourceProperty in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!sourceProperty.CanRead || sourceProperty.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                var targetProperty = targetProperties.FirstOrDefault(p => p.Name == sourceProperty.Name
                    && p.PropertyType == sourceProperty.PropertyType
                    && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0);
                if (targetProperty != null)
                {
                    targetProperty.SetValue(target, sourceProperty.GetValue(source, null), null);
                }
            }
            return target;
        }
    }
}
