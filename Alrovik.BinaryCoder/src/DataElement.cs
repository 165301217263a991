/*
 * Holds one decoded leaf value and its name. For enumeration-typed elements, the constructor looks
 * the value up in the enumeration and keeps the entry's name, so ReadableString can show that name
 * instead of the raw number. Unknown enumeration codes fail at construction, not at read time.
 */
using System;
using System.Globalization;

using Alrovik.Parser.ObjectModel;
using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.BinaryCoder
{
    /// <summary>
    /// DataElement class
    /// </summary>
    /// <typeparam name="TDataType"></typeparam>
    sealed class DataElement<TDataType> : IDataElement<TDataType>
    {
        private readonly string name;
        private readonly TDataType value;
        /// <summary>
        /// Starts empty so that ReadableString can use length zero to mean that no enumeration name
        /// was stored.
        /// </summary>
        private readonly string readableString = "";

        public DataElement(string newName, TDataType newValue, IObjectBase newElement)
        {
            this.name = newName;
            this.value = newValue;

            string valueStr = this.value.ToString();

            if (newElement is IEnumeration)
            {
                IEnumeration enumeration = (IEnumeration)newElement;
                // The value goes through its string form because TDataType has no numeric
                // constraint. For example, a short 3 becomes "3" and then the int 3.
                int val = Convert.ToInt32(valueStr, NumberFormatInfo.InvariantInfo);
                IValue value = enumeration.GetValue(val);

                if (value == null)
                {
                    // Decoder catches DataDecodeException and returns null for the whole decode.
                    throw new DataDecodeException(string.Format(
                        NumberFormatInfo.InvariantInfo,
                        "Given value {0} does not exist in the enumeration {1}",
                        val,
                        enumeration.Name));
                }

                this.readableString = value.Name;
            }
        }

        #region DataElement Members
        public TDataType Value
        {
            get
            {
                return this.value;
            }
        }

        public Type InnerType
        {
            get
            {
                return typeof(TDataType);
            }
        }

        #endregion

        #region IDataNode Members
        public string Name
        {
            get
            {
                return this.name;
            }
        }

        public string ValueAsString
        {
            get
            {
                return this.value.ToString();
            }
        }

        public string ReadableString
        {
            get
            {
                // This also falls back when an enumeration entry's name is itself empty.
                if (this.readableString.Length == 0)
                {
                    return this.ValueAsString;
                }

                return this.readableString;
            }
        }

        #endregion
    }
}
