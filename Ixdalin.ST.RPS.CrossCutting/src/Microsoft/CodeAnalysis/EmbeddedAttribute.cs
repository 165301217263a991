namespace Microsoft.CodeAnalysis
{
    using System;

	/// <summary>
	/// Indicates that code is embedded in the assembly which defines this attribute,
	/// rather than being depended upon via a package reference.
	/// </summary>
	/// <remarks>
	/// This attribute is a static contract, so no implementation is needed.
	/// </remarks>
	internal sealed class EmbeddedAttribute : Attribute
	{
		/// <summary>
		/// The constructor takes no arguments, so the attribute can be applied bare. Its presence
		/// alone is the contract.
		/// </summary>
		public EmbeddedAttribute()
		{
		}
	}
}
