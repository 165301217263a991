using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BRATEZA.PanelConfig.Common.Communication.Protocol.TransferTool
{
    /// <summary>
    /// Base class for integer constant declaring classes.
    /// </summary>
    public abstract class IntConstantEnumeration
    {
        /// <summary>
        /// Returns the dictionary of integer constants of the declaration class.
        /// </summary>
        /// <param name="derivedClassType">Derived class</param>
        /// <returns>Dictionary of constants. Returned as the IDictionary&lt;Int, string&gt; with the ordenal numbers as the keys, and the constant names as the values.</returns>
        protected static IDictionary<Int32, string> EnumerateIntConstants(Type derivedClassType)
        {
            // Try to get existing dictionary
            Dictionary<int, string> dictionaryValue;
            if (_intConstantDictionary.TryGetValue(derivedClassType, out dictionaryValue))
            {
                return dictionaryValue;
            }

            // Create new one
            dictionaryValue = new Dictionary<int, string>();
            // The dictionary is cached before it is filled, and the cache has no locking, so calls
            // from several threads at once for a new type can fail or return a partly filled
            // dictionary.
            _intConstantDictionary.Add(derivedClassType, dictionaryValue);

            // Fill the new dictionary
            Type[] validIntTypes = { typeof (bool), typeof (byte), typeof (sbyte), typeof (short), typeof (ushort), typeof (int), typeof (uint) };
            // FlattenHierarchy also includes public constants declared by base classes of the
            // derived type.
            foreach (FieldInfo fieldInfo in derivedClassType.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy))
            {
                // Only compile-time constants of these types are mapped; long, ulong and static
                // readonly fields are skipped, and every value listed fits in an int.
                if (validIntTypes.Contains(fieldInfo.FieldType) && fieldInfo.IsLiteral)
                {
                    // Map to the integer value converted from the constant
                    dictionaryValue.Add(Convert.ToInt32(fieldInfo.GetRawConstantValue()), fieldInfo.Name);
                }
            }

            return dictionaryValue;
        }

        /// <summary>
        /// Retrieves the name of the constant declared in the class for the specified value.
        /// </summary>
        /// <param name="derivedClassType">Derived class type that declares the integer constants.</param>
        /// <param name="value">Value to get the name for.</param>
        /// <returns>Text name of the constant for the specified value, if the value is declared in the class; an empty string otherwise.</returns>
        protected static string GetIntConstant(Type derivedClassType, int value)
        {
            string valueName;
            // An undeclared value returns an empty string rather than null, so callers can print
            // the result as it is.
            if (!EnumerateIntConstants(derivedClassType).TryGetValue(value, out valueName))
            {
                return string.Empty;
            }

            return valueName;
        }

        /// <summary>
        /// Cahe of the integer constant dictionaries for the derived classes. Maps the derived class type to the
        /// dictionary of integer values of the constants mapped to the constant names.
        /// </summary>
        private static readonly Dictionary<Type, Dictionary<int, string>> _intConstantDictionary = new Dictionary<Type, Dictionary<int, string>>();
    }
}
