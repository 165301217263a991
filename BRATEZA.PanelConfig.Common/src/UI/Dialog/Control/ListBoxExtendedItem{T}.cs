using System.Collections.Generic;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
	/// <summary>
	/// 
	///    Class the represent item with value of any type
	/// 
	/// </summary>
	/// <typeparam name="T">Type of value associated with this item element</typeparam>
	internal class ListBoxExtendedItem<T> : ListBoxExtendedItem
	{
		#region Public Properties

		/// <summary>
		/// 
		///     Value associated with item element. Its type is T.
		/// 
		/// </summary>
		public T UnboxedValue { get; }

		#endregion

		#region Public Ctor

		/// <summary>
		/// 
		///     Ctor that uses specific UnboxedValue and Text arguments
		/// 
		/// </summary>
		/// <param name="unboxedValue">Value associated with item element</param>
		/// <param name="text">Text associated with item element</param>
		public ListBoxExtendedItem( T unboxedValue, string text )
			: base( text )
		{
			// Equality and hashing both rely on this value.
			UnboxedValue = unboxedValue;
		}

		/// <summary>
		/// 
		///     Ctor that uses specific Value, Text and Enabled arguments.
		/// 
		/// </summary>
		/// <param name="unboxedValue">Value associated with item of list</param>
		/// <param name="text">Text associated with item element</param>
		/// <param name="enabled">The state, Enabled or Disabled, of item element</param>
		public ListBoxExtendedItem( T unboxedValue, string text, bool enabled )
			: base( text, enabled )
		{
			UnboxedValue = unboxedValue;
		}

		/// <summary>
		/// 
		///     Ctor that uses specific Value, Text, Enabled and Reason arguments.
		/// 
		/// </summary>
		/// <param name="unboxedValue">Value associated with item of list</param>
		/// <param name="text">Text associated with item element</param>
		/// <param name="enabled">The state, Enabled or Disabled, of item element</param>
		/// <param name="reason">Reason why the state is Disabled</param>
		public ListBoxExtendedItem( T unboxedValue, string text, bool enabled, string reason )
			: base( text, enabled, reason )
		{
			UnboxedValue = unboxedValue;
		}

		#endregion

		#region Public methods

		/// <summary>
		/// 
		///     Overridden Equal method for comparison of objects.
		/// 
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>
		///     true - if objects are equal
		///     false - if they are not equal
		/// </returns>
		public override bool Equals( object obj )
		{
			if ( ReferenceEquals( this, obj ) )
			{
				return true;
			}
			// Compares against a raw T, not another item, so two items with equal values are not
			// equal to each other by this method.
			if ( obj is T val )
			{
				return Equals( val );
			}
			return false;
		}
		#endregion

		#region

		/// <summary>
		/// 
		///     Redefined Equal method to compare unboxed value and other type T value.
		/// 
		/// </summary>
		/// <param name="other">Reference on item element</param>
		/// <returns>
		/// 
		///     true - if objects are equal
		///     false - if they are not equal.
		/// </returns>
		protected bool Equals( T other )
		{
			var unboxedValue = UnboxedValue;
			// A null UnboxedValue never equals anything.
			return unboxedValue != null && unboxedValue.Equals( other );
		}
		#endregion

		#region Public methods
		/// <summary>
		/// 
		///     Overridden method that calculate hash code.
		/// 
		/// </summary>
		/// <returns>Calculated hash code.</returns>
		public override int GetHashCode()
		{
			// Combines the base hash with the value hash; Equals does not consult the base, so
			// equal objects may hash differently.
			return base.GetHashCode() * 397 ^ EqualityComparer<T>.Default.GetHashCode( UnboxedValue );
		}
		#endregion
	}
}
