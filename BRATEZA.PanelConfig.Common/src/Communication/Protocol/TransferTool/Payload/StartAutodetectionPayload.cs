/*
 * Reads the payload of the auto-detection message in both directions. A command carries a panel
 * handle and module number; a reply carries counters, bus and hardware bytes, and a list of
 * detected elements of seven single-byte fields each. Each DoPopulate overload creates a new
 * payload object, attaches it to the message and fills it from that message's payload stream, so
 * fields must be read in exact wire order. ToString renders the command form or the reply form
 * depending on IsReply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using BRATEZA.PanelConfig.Common.Communication.Protocol;

namespace BRATEZA.PanelConfig.Common.Communication.Protocol.TransferTool.Payload
{
    class StartAutodetectionPayload : MessagePayloadBase
    {
        private const byte AutoDetectionMessageTypeId = 14;
        private const byte StatusOk = 0;
        /// <summary>
        /// Only this status and StatusOk let a reply carry the bus, hardware and element data.
        /// </summary>
        private const byte StatusSignalBusError = 5;

        /// <summary>
        /// Command fields, read by the command overload of DoPopulate.
        /// </summary>
        public UInt16 PanelHandle { get; set; }
        public byte ModuleNumber { get; set; }

        /// <summary>
        /// Reply fields, filled in this order by the reply overload of DoPopulate.
        /// </summary>
        public byte ElementCounter { get; set; }
        public byte NumberFound { get; set; }
        public byte NumberProcessed { get; set; }
        public byte BusType { get; set; }
        public byte HardwareType { get; set; }
        public byte BackPointer { get; set; }
        public byte ErrorCP1 { get; set; }
        public byte ErrorCP2 { get; set; }
        public IEnumerable<ElementInfo> Elements { get; set; }

        /// <summary>
        /// One detected element as reported in a reply.
        /// </summary>
        public class ElementInfo
        {
            public byte Number { get; set; }
            public byte Type { get; set; }
            public byte SubType { get; set; }
            public byte BackPointer { get; set; }
            public byte Branch { get; set; }
            public byte ErrorId { get; set; }
            public byte Current { get; set; }

            public decimal GetCurrent()
            {
                decimal lCurrent = 0;
                // Each of the low six bits of Current adds a fixed amount, so Current 0x0A, which
                // sets bits 1 and 3, gives 0.25 + 1.0 = 1.25; bits 6 and 7 add nothing.
                decimal[] lFlagCurrent = new decimal[6]
                {
                    (decimal)0.125, // 1
                    (decimal)0.25,  // 2
                    (decimal)0.5,   // 4
                    (decimal)1.0,   // 8
                    (decimal)1.5,   // 16
                    (decimal)5.0    // 32
                };

                for (int i = lFlagCurrent.Length - 1; i >= 0; --i)
                {
                    // This parses as (Current >> i) & 1, testing bit i.
                    if ((Current >> i & 1) != 0)
                        lCurrent += lFlagCurrent[i];
                }
                return lCurrent;
            }

            public override string ToString()
            {
                // Type and SubType print in hex, and the error is appended only when ErrorId is
                // nonzero.
                StringBuilder lString = new StringBuilder(String.Format("#{0} Type[0x{1:X}:0x{2:X}] Current[{3}mA] BackPointer[{4}] Branch[{5}]",
                    this.Number, this.Type, this.SubType, this.GetCurrent(), this.BackPointer, this.Branch));
                if (ErrorId > 0)
                    lString.Append(String.Format(" Error[{0}]", this.ErrorId));
                return lString.ToString();
            }

            static public ElementInfo ReadElementInfo(Stream stream)
            {
                // Initializer assignments run in order, so the line order here is the order bytes
                // are consumed from the stream.
                return new ElementInfo
                {
                    Number = StreamDataTypeHelper.ReadByte(stream),
                    Type = StreamDataTypeHelper.ReadByte(stream),
                    SubType = StreamDataTypeHelper.ReadByte(stream),
                    BackPointer = StreamDataTypeHelper.ReadByte(stream),
                    Branch = StreamDataTypeHelper.ReadByte(stream),
                    ErrorId = StreamDataTypeHelper.ReadByte(stream),
                    Current = StreamDataTypeHelper.ReadByte(stream)
                };
            }
        }

        public override bool IsHandledMessageType(MessageTypeId messageTypeId)
        {
            // A null id is not handled; otherwise the id is compared against the byte constant
            // through its Equals.
            return messageTypeId?.Equals(AutoDetectionMessageTypeId) ?? false;
        }

        public override void DoPopulate(MessageCommand command)
        {
            // The payload is set on the command before its stream is read, so the command holds it
            // even if reading fails.
            StartAutodetectionPayload lPayload = this.CreatePayload<StartAutodetectionPayload>(this);
            command.Payload = lPayload;
            using (Stream lStream = command.CreatePayloadDataStream())
            {
                lPayload.PanelHandle = StreamDataTypeHelper.ReadUShort(lStream);
                lPayload.ModuleNumber = StreamDataTypeHelper.ReadByte(lStream);
            }
        }

        public override void DoPopulate(MessageReply reply)
        {
            StartAutodetectionPayload lPayload = this.CreatePayload<StartAutodetectionPayload>(this);
            reply.Payload = lPayload;
            using (Stream lStream = reply.CreatePayloadDataStream())
            {
                // The three counters are read whatever the reply status.
                lPayload.ElementCounter = StreamDataTypeHelper.ReadByte(lStream);
                lPayload.NumberFound = StreamDataTypeHelper.ReadByte(lStream);
                lPayload.NumberProcessed = StreamDataTypeHelper.ReadByte(lStream);
                // For any other status the remaining fields keep their defaults and Elements stays
                // null.
                if (!reply.Status.Equals(StatusOk) &&
                    !reply.Status.Equals(StatusSignalBusError))
                    return;

                lPayload.BusType = StreamDataTypeHelper.ReadByte(lStream);
                lPayload.HardwareType = StreamDataTypeHelper.ReadByte(lStream);
                lPayload.BackPointer = StreamDataTypeHelper.ReadByte(lStream);
                lPayload.ErrorCP1 = StreamDataTypeHelper.ReadByte(lStream);
                lPayload.ErrorCP2 = StreamDataTypeHelper.ReadByte(lStream);
                // ElementCounter is a byte, so this means exactly zero, which leaves Elements
                // null.
                if (lPayload.ElementCounter <= 0)
                    return;

                // The array length comes straight from ElementCounter, so up to 255 elements are
                // read back to back.
                ElementInfo[] lElementInfos = new ElementInfo[lPayload.ElementCounter];
                for (int i = 0; i < lPayload.ElementCounter; ++i)
                    lElementInfos[i] = ElementInfo.ReadElementInfo(lStream);

                lPayload.Elements = lElementInfos;
            }
        }

        public override string ToString()
        {
            // A command shows only its handle and module number.
            if (!IsReply)
                return String.Format(" PanelHandle={0} ModuleNumber={1}", this.PanelHandle, this.ModuleNumber);

            StringBuilder lString = new StringBuilder();
            lString.Append(String.Format(" ElementCounter={0} NumberFound={1}, NumberProcessed={2}",
                this.ElementCounter, this.NumberFound, this.NumberProcessed));
            // With no elements, the bus, hardware and error fields are not shown even if they were
            // read.
            if (ElementCounter <= 0)
                return lString.ToString();

            // Bus types other than 0, 1 and 2 print this fallback label next to the raw hex value.
            string lBusTypeStr = "Unkown";
            switch (this.BusType)
            {
                case 0:
                    lBusTypeStr = "Classic";
                    break;

                case 1:
                    lBusTypeStr = "NeoClassic";
                    break;

                case 2:
                    lBusTypeStr = "TTab";
                    break;
            }

            // Hardware types other than 8 and 9 print this fallback label next to the raw hex
            // value.
            string lHardwareTypeStr = "Undefined";
            switch (this.HardwareType)
            {
                case 8:
                    lHardwareTypeStr = "LSN300";
                    break;

                case 9:
                    lHardwareTypeStr = "LSN1500";
                    break;
            }

            lString.Append(String.Format(" BusType={0}:0x{1:X} HWType={2}:0x{3:X} BackPointer={4}",
                lBusTypeStr, this.BusType, lHardwareTypeStr, this.HardwareType, this.BackPointer));

            if (this.ErrorCP1 > 0)
                lString.Append(String.Format(" ErrorCP1={0}", this.ErrorCP1));

            if (this.ErrorCP2 > 0)
                lString.Append(String.Format(" ErrorCP2={0}", this.ErrorCP2));

            // Elements is null here when the reply status ended parsing before the element list.
            if (this.Elements == null)
                return lString.ToString();

            foreach (ElementInfo lElement in this.Elements)
                lString.Append(String.Format(" ElementInfo({0})", lElement));

            return lString.ToString();
        }
    }
}
