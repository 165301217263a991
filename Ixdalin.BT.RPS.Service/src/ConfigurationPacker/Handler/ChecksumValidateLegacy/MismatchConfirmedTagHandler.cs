/*
 * Finds the first "<mismatchConfirmed" marker in the shared character buffer and blanks it out,
 * but only when it sits after the first "<adapted" text. The removal sets the marker's characters,
 * plus a newline that directly follows it, to '\0' instead of shrinking the array. The handler
 * then sets Unchecked, so later calls skip the search. Either way, the request goes on to the next
 * handler.
 */
using Ixdalin.ST.RPS.CrossCutting.Collections;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using System;

namespace Ixdalin.BT.RPS.Service.ConfigurationPacker.Handler.ChecksumValidateLegacy
{
    [RegisterAs(typeof(IHandler<ChecksumValidateLegacyRequest>))]
    internal class MismatchConfirmedTagHandler : Handler<ChecksumValidateLegacyRequest>
    {
        private readonly char[] _openAdaptedTag = "<adapted".ToCharArray();
        private readonly char[] _mismatchConfirmedTag = "<mismatchConfirmed".ToCharArray();
        private readonly char[] _newLine = Environment.NewLine.ToCharArray();

        public override void Handle(ChecksumValidateLegacyRequest request)
        {
            if (!request.Unchecked)
            {
                int indexOfOpenAdaptedTag;
                if ((indexOfOpenAdaptedTag = request.Buffer.IndexOfSubset(_openAdaptedTag, 0)) > -1)
                {
                    int indexOfMismatchConfirmedTag;
                    // Both searches start at 0, so only the first occurrence of each text is
                    // compared; a marker that appears before "<adapted" is left in place.
                    if ((indexOfMismatchConfirmedTag =
                        request.Buffer.IndexOfSubset(_mismatchConfirmedTag, 0)) > indexOfOpenAdaptedTag)
                    {
                        int indexOfLineToRemove;
                        int indexOfMismatchConfirmedTagEndMark = indexOfMismatchConfirmedTag + _mismatchConfirmedTag.Length;
                        // Example with a two-character newline: if the marker starts at 40, its
                        // end mark is 58. A newline found exactly at 58 extends the cleared range
                        // to 60, so 20 characters are zeroed.
                        if (request.Buffer.IndexOfSubset(_newLine, indexOfMismatchConfirmedTagEndMark) == indexOfMismatchConfirmedTagEndMark)
                        {
                            indexOfLineToRemove = indexOfMismatchConfirmedTagEndMark + _newLine.Length;
                        }
                        else
                        {
                            indexOfLineToRemove = indexOfMismatchConfirmedTagEndMark;
                        }

                        Array.Clear(request.Buffer, indexOfMismatchConfirmedTag, indexOfLineToRemove - indexOfMismatchConfirmedTag);

                        // Set only after a successful removal, so a buffer without the pair is
                        // searched again on the next call.
                        request.Unchecked = true;
                    }
                }
            }

            base.Handle(request);
        }
    }
}
