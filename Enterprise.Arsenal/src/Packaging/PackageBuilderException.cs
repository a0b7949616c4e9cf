/*
 * Exception type for package build failures, with the four usual ApplicationException
 * constructors.
 */
using System;

namespace Enterprise.Arsenal.Packaging
{
    public class PackageBuilderException : ApplicationException
    {
        public PackageBuilderException() : base()
        {
        }

        public PackageBuilderException(string message)
            : base(message)
        {
        }

        public PackageBuilderException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Lets the exception be rebuilt from serialized data.
        /// </summary>
        public PackageBuilderException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
