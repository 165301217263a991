/*
 * Holds one log row as seventeen read-only string properties, all set once by the constructor and
 * never changed afterwards. No value is parsed, checked or trimmed, so null or empty arguments are
 * stored as given, and callers must handle them when reading.
 */
using System;

namespace Ixdalin.RPS.UI.Control.LogData
{
    public class MediantDemandConventionalLogRow
    {
        /// <summary>
        /// Arguments map to properties by position; event_ is assigned to Event and norefId to
        /// NoRefId, so reordering the parameters silently shifts every following value.
        /// </summary>
        public MediantDemandConventionalLogRow(
            string startIndex, string timeStamp, string deviceType, string dTI, string cSI, String lTI, string norefId, string cat, string type, 
            string nw, string address, string channel, string name, string event_, string data, string additionalInformation, string opInfBits)
        {
			StartIndex = startIndex;
			TimeStamp = timeStamp;
			DeviceType = deviceType;
			DTI = dTI;
			CSI = cSI;
			LTI = lTI;
			NoRefId = norefId;
			Cat = cat;
			Type = type;
			NW = nw;
			Address = address;
			Channel = channel;
			Name = name;
			Event = event_;
			Data = data;
			AdditionalInformation = additionalInformation;
			OpInfBits = opInfBits;
        }

		
        public string StartIndex { get; }
        public string TimeStamp { get; }
        public string DeviceType { get; }
        public string DTI { get; }
        public string CSI { get; }
        public String LTI { get; }
        public string NoRefId { get; }
        public string Cat { get; }
        public string Type { get; }
        public string NW { get; }
        public string Address { get; }
        public string Channel { get; }
        public string Name { get; }
        public string Event { get; }
        public string Data { get; }
        public string AdditionalInformation { get; }
        public string OpInfBits { get; } 
    }
}
