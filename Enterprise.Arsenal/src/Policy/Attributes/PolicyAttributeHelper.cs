using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Enterprise.Arsenal.Policy.Attributes
{
	public class PolicyAttributeHelper
	{
		private static List<Category> _categories;
		private static ReaderWriterLock _lock = new ReaderWriterLock();

		/// <summary>
		/// Builds _categories once, on first use. The null test is repeated after
		/// UpgradeToWriterLock because that call can release the reader lock before granting the
		/// writer lock. Another thread may build the list in that gap, and without the second test
		/// the categories would be built and added twice.
		/// </summary>
		private static void EnsureInit()
		{
			_lock.AcquireReaderLock( Timeout.Infinite );
			try
			{
				if ( _categories == null )
				{
					LockCookie lc = _lock.UpgradeToWriterLock( Timeout.Infinite );
					try
					{
						if ( _categories == null )
						{
							// Get a list of all the categories in the policy; this is determined by evaluating all the properties of the PolicyXmlData class.
							// If a property is user serializable and has a CustomSettingsCategory attribute, it will be added to the appropriate category.
							_categories = new List<Category>();
							foreach ( PropertyInfo pi in typeof( PolicyXmlData ).GetProperties( BindingFlags.Public | BindingFlags.Instance ) )
							{
								if ( pi != null )
									GetCategoriesForProperty( new PropertyPath( pi ) );
							}
						}
					}
					finally
					{
						// Downgrading puts back the reader lock, so the ReleaseReaderLock in the
						// outer finally always has one to release.
						_lock.DowngradeFromWriterLock( ref lc );
					}
				}
			}
			finally
			{
				_lock.ReleaseReaderLock();
			}
		}

		public static List<Category> GetCategories()
		{
			EnsureInit();

			return _categories;
		}

		/// <summary>
		/// Descends only into property types from the same assembly as BaseDeclaringType. This
		/// keeps the walk away from framework types such as string or lists, and is what ends the
		/// recursion.
		/// </summary>
		private static void GetSubcategories( PropertyPath propertyPath )
		{
			if ( propertyPath.Property.PropertyType.Assembly == propertyPath.BaseDeclaringType.Assembly )
			{
				PropertyInfo[] pia = propertyPath.Property.PropertyType.GetProperties( BindingFlags.Public | BindingFlags.Instance );
				foreach ( PropertyInfo pi in pia )
					GetCategoriesForProperty( new PropertyPath( propertyPath, pi ) );
			}
		}

		private static SettingsCategoryAttribute GetSettingsCategoryAttribute( PropertyPath propertyPath )
		{
			SettingsCategoryAttribute Result = null;

			if ( propertyPath != null )
			{
				SettingsCategoryAttribute[] attr = ( SettingsCategoryAttribute[] ) propertyPath.Property.GetCustomAttributes( typeof( SettingsCategoryAttribute ), false );
				if ( attr != null && attr.Length > 0 )
					Result = attr[ 0 ];
			}

			return Result;
		}

		private static bool ShouldCopyProperty( PropertyPath propertyPath )
		{
			bool Result = false;

			if ( propertyPath != null )
			{
				ShouldCopyPropertyAttribute[] sca = ( ShouldCopyPropertyAttribute[] ) propertyPath.Property.GetCustomAttributes( typeof( ShouldCopyPropertyAttribute ), false );
				if ( sca != null && sca.Length > 0 )
					Result = sca[ 0 ].ShouldCopy;
			}

			return Result;
		}

		/// <summary>
		/// Throws ArgumentException unless ShouldCopy is true. Walks up ParentPath to the nearest
		/// ancestor that has a SettingsCategory. If no ancestor has one, the result is null and the
		/// property is not listed.
		/// </summary>
		private static Category GetParentCategoryForCopyProperty( PropertyPath propertyPath )
		{
			Category Result = null;

			if ( !ShouldCopyProperty( propertyPath ) )
				throw new ArgumentException( "Property must be marked with a CopyPropertyAttribute.", "propertyPath" );

			// Find the category of the parent. If the immediate parent doesn't have a category, try the next closest. Continue until we find a parent that has a category, or there are no more parents to go through.
			PropertyPath Target = propertyPath.ParentPath;

			SettingsCategoryAttribute Results = null;

			while ( Results == null && Target != null )
			{
				Results = GetSettingsCategoryAttribute( Target );

				if ( Results == null )
					Target = Target.ParentPath;
			}

			Result = GetCategoryForAttrib( Results );

			return Result;
		}

		private static Category FindCategory( SettingsCategory settingsCategory, List<Category> categories )
		{
			Category Result = null;
			if ( categories != null )
			{
				// Searches this level first and then each subcategory depth-first, returning the
				// first match. A category that appears twice resolves to the shallower or earlier
				// one.
				Result = ( from cat in categories
						   where cat.SettingsCategory == settingsCategory
						   select cat ).FirstOrDefault();

				// If this category didn't match any of the categories in the list, check its subcategories.
				if ( Result == null )
				{
					foreach ( Category cat in categories )
					{
						Result = FindCategory( settingsCategory, cat.Subcategories );
						if ( Result != null )
							break;
					}
				}
			}
			return Result;
		}

		public static Category FindCategory( SettingsCategory settingsCategory )
		{
			EnsureInit();

			return FindCategory( settingsCategory, _categories );
		}

		private static Category GetCategoryForAttrib( SettingsCategoryAttribute attrib )
		{
			Category Result = null;

			if ( attrib != null )
			{
				Category Parent = null;

				// A missing parent is created at the top level. Result then stays null, so the
				// child category below is always created under that new parent.
				if ( attrib.ParentCategory != SettingsCategory.None )
				{
					Parent = FindCategory( attrib.ParentCategory, _categories );
					// If there is a category with a matching Setting Category, use it. Otherwise, create a new category and use it.
					if ( Parent != null )
					{
						Result = ( from cat in Parent.Subcategories
								   where cat.SettingsCategory == attrib.Category
								   select cat ).FirstOrDefault();
					}
					else
					{
						Parent = new Category( attrib.ParentCategory );
						_categories.Add( Parent );
					}
				}
				else if ( attrib.Category != SettingsCategory.None )
				{
					Result = FindCategory( attrib.Category, _categories );
				}

				// If there is a category with a matching Setting Category, use it. Otherwise, create a new category and use it.
				if ( Result == null )
				{
					Result = new Category( attrib.Category );

					// If the category has a Parent set up, assume it will exist in the _categories list and add our new category to it.
					// Otherwise create the new category directly to the _categories list.
					if ( Parent != null )
					{
						Parent.Subcategories.Add( Result );
					}
					else
						_categories.Add( Result );
				}
			}

			return Result;
		}

		/// <summary>
		/// Called only from EnsureInit while the writer lock is held, because it adds to
		/// _categories. The property's own category is resolved first, then the property is added
		/// unless SkipProperty is set. Its child properties are walked whether or not it had a
		/// category.
		/// </summary>
		private static void GetCategoriesForProperty( PropertyPath propertyPath )
		{
			if ( propertyPath != null )
			{
				SettingsCategoryAttribute Attribute = GetSettingsCategoryAttribute( propertyPath );

				Category Result = GetCategoryForAttrib( Attribute );

				// Copying applies only when the property has no SettingsCategory of its own. An
				// explicit attribute always wins.
				if ( Attribute == null && ShouldCopyProperty( propertyPath ) )
				{
					// Normally, if there is no attribute for the property, GetCategoryForAttrib will return null, and the property will not be shown on user interfaces.
					// If the property has a CopyProperty attribute, set Result by getting the category of the first parent property that has a SettingsCategory.
					Result = GetParentCategoryForCopyProperty( propertyPath );
				}

				if ( Result != null )
				{
					if ( Attribute == null || !Attribute.SkipProperty )
						Result.MemberProperties.Add( propertyPath );
				}

				GetSubcategories( propertyPath );
			}
		}
	}
}
