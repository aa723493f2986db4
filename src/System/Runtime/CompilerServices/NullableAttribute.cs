/*
 * Declares an internal attribute holding a byte array of nullability flags. The array comes either
 * from a given array or from a single flag.
 */
using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field
    | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter | AttributeTargets.Event,
    AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        public NullableAttribute(byte[] transformFlags)
        {
            // The reference to the caller's array is stored, so later changes to that array are
            // visible through NullableFlags.
            this.NullableFlags = transformFlags;
        }

        public NullableAttribute(byte flag)
        {
            // A single flag is wrapped in a one-element array, so NullableFlags is never a bare
            // byte.
            this.NullableFlags = new[] { flag };
        }
    }
}
