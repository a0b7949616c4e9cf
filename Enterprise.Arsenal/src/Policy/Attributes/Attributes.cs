/*
 * Declares two property attributes and two reflection-driven classes for working with settings.
 * SettingsCategoryAttribute tags a property with a category and an optional parent category, and
 * ShouldCopyPropertyAttribute carries a copy flag. A PropertyPath links a property to the chain of
 * properties that leads to it from a root type. Its Copy and AreValuesEqual can therefore take
 * root objects and walk down to the object that declares the property. Category groups such paths
 * under one SettingsCategory value with nested subcategories, and its Copy applies every member
 * path and, when asked, recurses into the subcategories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Enterprise.Arsenal.Policy.Extensions;
using Enterprise.Logging;

namespace Enterprise.Arsenal.Policy.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SettingsCategoryAttribute : Attribute
    {
        private SettingsCategory _Category;
        private bool _SkipProperty;
        private SettingsCategory _ParentCategory;
        public SettingsCategory Category
        {
            get
            {
                return _Category;
            }
        }
        public bool SkipProperty
        {
            get { return _SkipProperty; }
        }
        public SettingsCategory ParentCategory
        {
            get { return _ParentCategory; }
        }
        /// <summary>
        /// The three shorter constructors forward to the full one, so a missing skip flag becomes
        /// false and a missing parent category becomes SettingsCategory.None.
        /// </summary>
        public SettingsCategoryAttribute(SettingsCategory category) : this(category, false, SettingsCategory.None) { }
        public SettingsCategoryAttribute(SettingsCategory category, bool skipProperty) : this(category, skipProperty, SettingsCategory.None) { }
        public SettingsCategoryAttribute(SettingsCategory category, SettingsCategory parentCategory) : this(category, false, parentCategory) { }
        public SettingsCategoryAttribute(SettingsCategory category, bool skipProperty, SettingsCategory parentCategory)
        {
            _Category = category;
            _SkipProperty = skipProperty;
            _ParentCategory = parentCategory;
        }

        public override string ToString()
        {
            // Renders the parent first, e.g. "Parent: None; Category: X" for an attribute built
            // with the one-argument constructor.
            return String.Format("Parent: {0}; Category: {1}", ParentCategory, Category);
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ShouldCopyPropertyAttribute : Attribute
    {
        private bool _ShouldCopy;

        public ShouldCopyPropertyAttribute(bool shouldCopy)
        {
            _ShouldCopy = shouldCopy;
        }

        /// <summary>
        /// The parameterless form means ShouldCopy is true.
        /// </summary>
        public ShouldCopyPropertyAttribute() : this(true) { }

        public bool ShouldCopy
        {
            get { return _ShouldCopy; }
        }
    }

    /// <summary>
    /// One step in a chain of properties from a root type down to a nested member; ParentPath is
    /// null at the root and otherwise points to the step whose value is the object declaring this
    /// Property.
    /// </summary>
    public class PropertyPath
    {
        private PropertyPath _ParentPath;
        private PropertyInfo _Property;

        public PropertyPath(PropertyPath parentPath, PropertyInfo property)
        {
            // Only the property is required; a null parentPath marks this as the root step.
            if (property == null)
            {
                throw new ArgumentNullException("property");
            }
            _ParentPath = parentPath;
            _Property = property;
        }
        public PropertyPath(PropertyInfo property) : this(null, property) { }

        public PropertyPath ParentPath
        {
            get { return _ParentPath; }
        }

        public PropertyInfo Property
        {
            get { return _Property; }
        }

        public System.Type BaseDeclaringType
        {
            get
            {
                System.Type declaringType;
                // Recurses up to the root step and returns the type declaring the root property,
                // which is the type a caller's base instance must have; for a chain Root.A.B this
                // is the declaring type of A, read from B.
                if (ParentPath != null)
                {
                    declaringType = ParentPath.BaseDeclaringType;
                }
                else
                {
                    declaringType = Property.DeclaringType;
                }
                return declaringType;
            }
        }

        /// <summary>
        /// Builds a new list on every read, ordered from the root down to the immediate parent and
        /// excluding this step itself; the root step yields an empty list, B in A.B yields [A], and
        /// C in A.B.C yields [A, B].
        /// </summary>
        private List<PropertyPath> TopDownPath
        {
            get
            {
                List<PropertyPath> path;
                if (ParentPath != null)
                {
                    path = ParentPath.TopDownPath;
                    path.Add(ParentPath);
                }
                else
                {
                    path = new List<PropertyPath>();
                }
                return path;
            }
        }

        private object GetDeclaringInstance(object baseInstance)
        {
            if (baseInstance == null)
            {
                throw new ArgumentNullException("baseInstance");
            }

            // The runtime type must equal BaseDeclaringType exactly; an instance of a derived type
            // is rejected here.
            if (baseInstance.GetType() != BaseDeclaringType)
            {
                throw new ArgumentException("Base instance must be the type as BaseDeclaringType", "baseInstance");
            }

            object declaringInstance = baseInstance;
            // Reads each ancestor property in order, so for A.B.C the loop yields base.A and then
            // base.A.B, which is the object that declares C.
            foreach(var p in TopDownPath)
            {
                declaringInstance = p.Property.GetValue(declaringInstance, null);
            }

            return declaringInstance;
        }

        public void Copy<T>(T from, T to)
        {
            if (from == null)
            {
                throw new ArgumentNullException("from");
            }
            if (to == null)
            {
                throw new ArgumentNullException("to");
            }
            //In the simple case, this.Property.DeclaringType is a member of the base class T
            if (from.GetType() == this.Property.DeclaringType)
            {
                this.Property.SetValue(to, this.Property.GetValue(from, null), null);
            }
            else if (from.GetType() == this.BaseDeclaringType)
            {
                // Given root objects, both sides are walked down to their declaring instances and
                // Copy is called again with those; the second call takes the direct branch when
                // their runtime type equals Property.DeclaringType.
                object fromDeclaringInstance = GetDeclaringInstance(from);
                object toDeclaringInstance = GetDeclaringInstance(to);

                this.Copy(fromDeclaringInstance, toDeclaringInstance);
            }
            else
            {
                // Runtime types are matched exactly against the two accepted types, so any other
                // type, including a subclass of either, ends here.
                throw new ArgumentException(String.Format("Arguments must be of type {0} or {1}", Property.DeclaringType, BaseDeclaringType));
            }

        }

        public bool AreValuesEqual<T>(T one, T two)
        {
            // Two nulls count as equal and exactly one null as unequal, before any type check is
            // made.
            if (one == null && two == null)
            {
                return true;
            }
            else if (one == null && two != null || one != null && two == null)
            {
                return false;
            }

            //In the simple case, this.Property.DeclaringType is a member of the base class T
            if (one.GetType() == this.Property.DeclaringType)
            {
                // Direct case: reads the property on both objects and leaves the value comparison
                // to ReflectionComparerHelper.AreEqual.
                object oneValue = this.Property.GetValue(one, null);
                object twoValue = this.Property.GetValue(two, null);

                return ReflectionComparerHelper.AreEqual(oneValue, twoValue);
            }
            else if(one.GetType() == BaseDeclaringType)
            {
                // Root case: walks both objects down the path and compares again at the declaring
                // level; if a declaring object comes back null on one or both sides, the null
                // checks at the top decide the result.
                object oneDeclaringInstance = GetDeclaringInstance(one);
                object twoDeclaringInstance = GetDeclaringInstance(two);

                return this.AreValuesEqual(oneDeclaringInstance, twoDeclaringInstance);
            }
            else
            {
                throw new ArgumentException(String.Format("Arguments must be of type {0} or {1}", Property.DeclaringType, BaseDeclaringType));
            }

        }

        public override string ToString()
        {
            // Builds the dotted path from the root declaring type's full name, e.g. a root
            // property A on My.Root gives "My.Root.A" and its child B gives "My.Root.A.B".
            string typeName = null;
            if (ParentPath != null)
            {
                typeName = ParentPath.ToString();
            }
            else
            {
                typeName = Property.DeclaringType.FullName;
            }

            return string.Join(".", typeName, Property.Name);
        }
    }

    /// <summary>
    /// Groups the property paths that belong to one SettingsCategory value together with nested
    /// categories.
    /// </summary>
    public class Category : IComparable<Category>
    {

        private SettingsCategory _SettingsCategory;
        private List<PropertyPath> _MemberProperties;
        private List<Category> _Subcategories;

        public Category(SettingsCategory settingsCategory, PropertyPath memberProperty = null)
        {
            // None is rejected, so every Category carries a real category value.
            if (settingsCategory == SettingsCategory.None)
            {
                throw new ArgumentException(@"Must not be ""None""", "settingsCategory");
            }
            _SettingsCategory = settingsCategory;
            _MemberProperties = new List<PropertyPath>();
            if (memberProperty != null)
            {
                _MemberProperties.Add(memberProperty);
            }
            _Subcategories = new List<Category>();
        }

        public SettingsCategory SettingsCategory
        {
            get { return _SettingsCategory; }
        }

        public string SettingsCategoryDisplayName
        {
            get { return this.SettingsCategory.GetEnumDescription(); }
        }

        /// <summary>
        /// The getter hands out the field's own list; callers fill member paths and subcategories
        /// through these getters.
        /// </summary>
        public List<PropertyPath> MemberProperties
        {
            get { return _MemberProperties; }
        }

        public List<Category> Subcategories
        {
            get { return _Subcategories; }
        }

        public void Copy<T>(T from, T to, bool copySubcategories)
        {
            // Each member path throws when from or to is null or of neither accepted type, so a
            // failing path stops the copy with the earlier properties already written.
            foreach(var p in MemberProperties)
            {
                p.Copy(from, to);
            }

            if (copySubcategories)
            {
                foreach(var c in Subcategories)
                {
                    c.Copy(from, to, copySubcategories);
                }
            }
        }

        public override string ToString()
        {
            return SettingsCategoryDisplayName;
        }

        /// <summary>
        /// Orders by the underlying SettingsCategory enum value, not by display name.
        /// </summary>
        public int CompareTo(Category other)
        {
            return this.SettingsCategory.CompareTo(other.SettingsCategory);
        }
    }
}
