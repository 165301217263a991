using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.Domain.Schema
{
    /// <summary>
    /// Implementation of SubType as inherited from <see cref="ValueOf{T,TValueOf}"/>
    /// </summary>
    public class SubType : ValueOf<string, SubType>
    {
        /// <summary>
        /// These two are public static fields rather than get-only properties like the other types
        /// use. Each must keep the token shown.
        /// </summary>
        public static SubType None = From("MP_ST_NONE");
        
        public static SubType FireExtinguishingVds05 = From("MP_ST_FIREEX_VDS_05");
    }

    public static class SubTypeExtension
    {
        /// <summary>
        /// Passes the token to SubType.From unchanged.
        /// </summary>
        public static SubType ToSubType(this string token) => SubType.From(token);
    }
}
