/*
 * Sets BufferContentSize to what LastIndexOfSubset returns for the platform newline sequence, but
 * only once the request reports EndOfData; earlier calls leave the size untouched. The request
 * always goes on to the next handler.
 */
using Ixdalin.ST.RPS.CrossCutting.Collections;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using System;

namespace Ixdalin.BT.RPS.Service.ConfigurationPacker.Handler.ChecksumValidateLegacy
{
    [RegisterAs(typeof(IHandler<ChecksumValidateLegacyRequest>))]
    internal class LastLineOfConfigurationHandler : Handler<ChecksumValidateLegacyRequest>
    {
        private readonly char[] _newLine = Environment.NewLine.ToCharArray();

        public override void Handle(ChecksumValidateLegacyRequest request)
        {
            if (request.EndOfData)
            {
                request.BufferContentSize = request.Buffer.LastIndexOfSubset(_newLine);
            }

            base.Handle(request);
        }
    }
}
