/*
 * Decides whether two objects are equal by closing ReflectionComparer over the first object's
 * runtime type and calling that comparer's IEqualityComparer<T>.Equals through reflection; nulls
 * and differing runtime types are settled before any reflection runs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Enterprise.Arsenal.Policy.Attributes
{
	public class ReflectionComparerHelper
	{
		public static bool AreEqual( object one
			, object two )
		{
			bool bEqual = false;

			// Two nulls are equal; one null, or runtime types that differ even by inheritance, are
			// unequal. The null checks come first so GetType is only called on non-null objects.
			if ( one == null && two == null )
				bEqual = true;

			else if ( ( one != null && two == null )
				|| ( one == null && two != null )
				|| ( one.GetType() != two.GetType() ) )
				bEqual = false;

			else
			{
				Type ComparerType = typeof( ReflectionComparer<> ).MakeGenericType( one.GetType() );
				object Comparer = Activator.CreateInstance( ComparerType );

				Type EqualityComparerType = typeof( System.Collections.Generic.IEqualityComparer<> ).MakeGenericType( one.GetType() );
				MethodInfo EqualsMethod = EqualityComparerType.GetMethod( "Equals" );
				object[] args = new object[] { one, two };
				object result = EqualsMethod.Invoke( Comparer, args );
				// Invoke returns the bool boxed as an object.
				bEqual = result.Equals( true );
			}

			return bEqual;
		}
	}
}
