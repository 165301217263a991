/*
 * Names the synchronisation protocols a NAC can use, each a typed value created once through From.
 * The extension converts a token string the same way.
 */
using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.Domain.Schema
{
    /// <summary>
    /// Implementation of SynProtocol as inherited from <see cref="ValueOf{T,TValueOf}"/>
    /// </summary>
    public class SynProtocol : ValueOf<string, SynProtocol>
    {
        public static SynProtocol Gentex { get; } = From("NAC_SP_GENTEX");

        public static SynProtocol Wheelock { get; } = From("NAC_SP_WHEELLOCK");

        public static SynProtocol None { get; } = From("NAC_SP_NONE");
        
        /// <summary>
        /// NoneByRule has a token distinct from None, so the two are separate values even though
        /// both carry no protocol.
        /// </summary>
        public static SynProtocol NoneByRule { get; } = From("NAC_SP_NONE_BY_RULE");
    }

    public static class SynProtocolExtension
    {
        public static SynProtocol ToSynProtocol(this string token) => SynProtocol.From(token);
    }
}
