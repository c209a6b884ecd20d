/*
 * Copy returns a deep copy of any object through the DeepCloner package: lists, dictionaries and
 * tags are copied with everything they hold, private fields included, so changing the copy never
 * changes the original. A value type such as Rectangle comes back as a plain value copy.
 */
using Force.DeepCloner;

namespace eCTDViewer4
{
    public static class ObjectExtensions
    {
        public static T Copy<T>(this T original)
        {
            return original.DeepClone();
        }
    }
}
