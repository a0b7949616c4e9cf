/*
 * Decides equality of two values of T by reflection, choosing one of three strategies from the
 * shape of T. Enums and IEquatable<T> types use the default comparer. Types implementing
 * IEnumerable<> are compared element by element through Enumerable.SequenceEqual. Any other type
 * is compared property by property. Sequence elements are compared by a ReflectionComparer of the
 * element type, and property values through ReflectionComparerHelper.AreEqual.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Enterprise.Arsenal.Policy.Extensions;
using Enterprise.Logging;

namespace Enterprise.Arsenal.Policy.Attributes
{
    class ReflectionComparer<T> : IEqualityComparer<T>
    {
        public bool Equals(T one, T two)
        {
            bool equal = false;
            var type = typeof(T);
            //Should be IEquatable<T> 
            if (typeof(IEquatable<T>).IsAssignableFrom(type) || type.IsEnum)
            {
                equal = EqualityComparer<T>.Default.Equals(one, two);
            }
            else
            {
                //We shouldn't really have to do this, you shouldn't try to analyze a collection as a single property.
                //But we're here, now we need to do it...
                var enumType = type.GetInterface(typeof(System.Collections.Generic.IEnumerable<>).FullName);
                if (enumType != null)
                {
                    MethodInfo sequenceEqualMethodInfo = null;
                    // The single generic argument of IEnumerable<> is the element type, e.g.
                    // string for List<string>, and a ReflectionComparer of that type is created to
                    // compare the elements.
                    var enumParameterType = enumType.GetGenericArguments()[0];
                    var comparerType = typeof(ReflectionComparer<>).MakeGenericType(enumParameterType);
                    var comparer = Activator.CreateInstance(comparerType);
                    var methods = typeof(System.Linq.Enumerable).GetMethods(BindingFlags.Static | BindingFlags.Public).Where(a => a.Name == "SequenceEqual").ToArray();

                    // Only the three-parameter SequenceEqual overload takes a comparer; the match
                    // checks that one, two and the comparer implement interfaces named like its
                    // parameter types, IEnumerable`1 and IEqualityComparer`1.
                    foreach (var m in methods)
                    {
                        var p = m.GetParameters();
                        if (p != null && p.Length == 3)
                        {
                            if (one.GetType().GetInterface(p[0].ParameterType.Name) != null
                                && two.GetType().GetInterface(p[1].ParameterType.Name) != null
                                && comparerType.GetInterface(p[2].ParameterType.Name) != null)
                            {
                                sequenceEqualMethodInfo = m.MakeGenericMethod(enumParameterType);
                                break;
                            }
                        }
                    }

                    if (sequenceEqualMethodInfo != null)
                    {
                        var res = sequenceEqualMethodInfo.Invoke(null, new[] { one, two, comparer });
                        // Invoke returns a boxed bool; comparing it with true turns it back into a
                        // bool.
                        equal = true.Equals(res);
                    }
                    else
                    {
                        Logger.Instance.Error("Couldn't find the right System.Linq.Enumerable.SequenceEqual. Property values will not be compared correctly.");
                        // Without a matching overload the result falls back to one.Equals(two),
                        // after an error is logged.
                        equal = one.Equals(two);
                    }
                }
                else
                {
                    // Starts as equal and stops at the first public instance property that
                    // differs, so a type with no public instance properties compares equal.
                    equal = true;
                    foreach (var prop in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
                    {
                        var oneProp = prop.GetValue(one, null);
                        var twoProp = prop.GetValue(two, null);
                        if (!ReflectionComparerHelper.AreEqual(oneProp, twoProp))
                        {
                            equal = false;
                            break;
                        }
                    }
                }
            }

            return equal;
        }

        public int GetHashCode(T obj)
        {
            return obj.GetHashCode();
        }
    }
}
