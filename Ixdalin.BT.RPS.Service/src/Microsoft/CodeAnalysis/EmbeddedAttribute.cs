/*
 * Declares an empty, sealed, internal-by-default attribute named EmbeddedAttribute in the
 * Microsoft.CodeAnalysis namespace.
 */
namespace Microsoft.CodeAnalysis
{
    using System;

    sealed class EmbeddedAttribute : Attribute
    {
    }
}
