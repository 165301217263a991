/*
 * When no checksum has been captured yet, reads the text between the first "<xmlValidation>" and
 * the first "</xmlValidation>" in the buffer and stores it as the request's Checksum. It then
 * zeroes the whole element, plus a directly following newline, in place. Because Checksum is now
 * non-null, later calls skip the search. The request always continues down the handler chain.
 */
using Ixdalin.ST.RPS.CrossCutting.Collections;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using System;

namespace Ixdalin.BT.RPS.Service.ConfigurationPacker.Handler.ChecksumValidateLegacy
{
    [RegisterAs(typeof(IHandler<ChecksumValidateLegacyRequest>))]
    internal class XmlValidationTagHandler : Handler<ChecksumValidateLegacyRequest>
    {
        private readonly char[] _openXmlValidationTag = "<xmlValidation>".ToCharArray();
        private readonly char[] _closeXmlValidationTag = "</xmlValidation>".ToCharArray();
        private readonly char[] _newLine = Environment.NewLine.ToCharArray();

        public override void Handle(ChecksumValidateLegacyRequest request)
        {
            if (request.Checksum == null)
            {
                int indexOfOpenXmlValidationTag;
                if ((indexOfOpenXmlValidationTag = request.Buffer.IndexOfSubset(_openXmlValidationTag, 0)) > -1)
                {
                    int indexOfCloseXmlValidationTag;
                    if ((indexOfCloseXmlValidationTag =
                        request.Buffer.IndexOfSubset(_closeXmlValidationTag, 0)) > indexOfOpenXmlValidationTag)
                    {
                        int indexOfChecksumStart = indexOfOpenXmlValidationTag + _openXmlValidationTag.Length;
                        // Example: an opening tag at 10 (15 characters long) puts the checksum
                        // start at 25. A closing tag at 33 then gives an 8-character checksum.
                        // Adjacent tags give an empty string.
                        char[] checksumArray = new char[indexOfCloseXmlValidationTag - indexOfChecksumStart];
                        Array.Copy(request.Buffer, indexOfChecksumStart, checksumArray, 0, checksumArray.Length);
                        request.Checksum = new string(checksumArray);

                        int indexOfLineToRemove;
                        int indexOfCloseXmlValidationTagEndMark = indexOfCloseXmlValidationTag + _closeXmlValidationTag.Length;
                        if (request.Buffer.IndexOfSubset(_newLine, indexOfCloseXmlValidationTagEndMark) == indexOfCloseXmlValidationTagEndMark)
                        {
                            indexOfLineToRemove = indexOfCloseXmlValidationTagEndMark + _newLine.Length;
                        }
                        else
                        {
                            indexOfLineToRemove = indexOfCloseXmlValidationTagEndMark;
                        }

                        // Clears from the opening tag, not just the closing one, so the tags and
                        // the checksum text all become '\0' characters while the buffer length
                        // stays the same.
                        Array.Clear(request.Buffer, indexOfOpenXmlValidationTag, indexOfLineToRemove - indexOfOpenXmlValidationTag);
                    }
                }
            }

            base.Handle(request);
        }
    }
}
