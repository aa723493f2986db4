/*
 * Copies property values by reflection from one object onto another whose public properties share
 * the same names, so the two types need not be related.
 */
using System;
using System.Linq;
using System.Reflection;

namespace DALDELIO.Extensions
{
    public static class Reflection
    {
        public static void CopyProperties(this object source, object destination)
        {
            // A null on either side makes the call do nothing instead of throwing.
            if (source == null || destination == null)
                return;
            // Getting the Types of the objects
            Type typeDest = destination.GetType();
            Type typeSrc = source.GetType();

            // Collect all the valid properties to map
            var results = from srcProp in typeSrc.GetProperties()
                          let targetProperty = typeDest.GetProperty(srcProp.Name)
                          where srcProp.CanRead
                          && targetProperty != null
                          && targetProperty.CanWrite
                          && (targetProperty.GetSetMethod(true) != null && !targetProperty.GetSetMethod(true).IsPrivate)
                          && (targetProperty.GetSetMethod(true).Attributes & MethodAttributes.Static) == 0
                          && targetProperty.PropertyType.IsAssignableFrom(srcProp.PropertyType)
                          select new { sourceProperty = srcProp, targetProperty = targetProperty };

            //map the properties
            foreach (var props in results)
            {
                // Reference-typed values are assigned, not cloned, so both objects then point to
                // the same instance.
                props.targetProperty.SetValue(destination, props.sourceProperty.GetValue(source, null), null);
            }

        }
    }
}
