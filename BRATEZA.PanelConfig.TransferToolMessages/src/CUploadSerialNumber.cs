/*
 * Requests device serial numbers and firmware values from a panel and gathers the replies into
 * tables grouped by communication address. SendUploadSerialNumber builds the request from panel
 * and network numbers plus three bytes from the caller's list, maps the sequence number to the
 * panel and sends it. ProcessREPLY parses each accepted reply into the shared dictionary of
 * tables, which persists across replies. A wait acknowledgement raises the progress delegate, and
 * a positive acknowledgement passes the whole dictionary to the success delegate and then empties
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using System.Text;
using Ixdalin.BT.RPS.Domain;


namespace BRATEZA.PanelConfig.TransferToolMessages
{
    public class CUploadSerialNumber : CTransferToolMessageProcessor
    {

        #region [ VARIABLES ]
        /// <summary>
        /// Each key is the first address byte as text. Entries build up until a positive
        /// acknowledgement arrives while a success handler is attached.
        /// </summary>
        private Dictionary<string, DataTable> oListofSerialNo; // results are aggregated per communication address across several replies
        #endregion [ VARIABLES ]
        public CUploadSerialNumber(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
            this.oListofSerialNo = new Dictionary<string, DataTable>();
        }

        /// <summary>
        /// The error handler receives the reply's status type and the rules before the base class
        /// handles the error, and the base result is returned unchanged.
        /// </summary>
        protected override byte ProcessERROR(CMessageRules oMessageRules)
        {
            if (OnErrorDelegate != null)
            {
                OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
            }

            return base.ProcessERROR(oMessageRules);
        }

        protected override bool ProcessREPLY(CMessageRules oMessageRules)
        {


            // Reply data is parsed only when the base class accepts the reply.
            bool boolSuccess = base.ProcessREPLY(oMessageRules);

            if (boolSuccess)
            {
                int Offset = ReplyDataOffsetAfterLucaError(oMessageRules);    // this is needed if luca error occurs
                byte[] PhyAddress = new byte[3];
                // This leading 3-byte address sits before the 2-byte length of the record block.
                Offset = oMessageRules.GetBytes(PhyAddress, Offset, 3);
                ushort PrepDataLng = 0;
                Offset = oMessageRules.GetUnSignedShort(ref PrepDataLng, Offset);

                if (PrepDataLng > 0)
                {
                    // Example: if Offset is 10 after the length and PrepDataLng is 22, DataEnd is
                    // 32, so the loop reads two 11-byte records.
                    int DataEnd = Offset + PrepDataLng;
                    // The loop also ends once Offset is negative, which the reads use to mark a
                    // failed read. Each record is 11 bytes: a 3-byte address and two 4-byte
                    // values.
                    while (Offset < DataEnd && Offset >= 0)
                    {
                        byte[] PhyAdd = new byte[3];
                        Offset = oMessageRules.GetBytes(PhyAdd, Offset, 3);

                        uint CurrentSerialNumber= 0;
                        Offset = oMessageRules.GetUnSignedLong(ref CurrentSerialNumber, Offset);

                        uint CurrentFirmwareRevision = 0;
                        Offset = oMessageRules.GetUnSignedLong(ref CurrentFirmwareRevision, Offset);

                        string ComAdd = PhyAdd[0].ToString();
                        string PhysicalAddr = PhyAdd[0].ToString() + "." +PhyAdd[1].ToString() + "." + PhyAdd[2].ToString() + "." + "0";
                        string SerialNo = CurrentSerialNumber.ToString();
                        string time= CurrentFirmwareRevision.ToString() ;


                        DataTable dt;
                        
                        // The first record for a key creates a table with four text columns. Later
                        // records with the same first byte add rows to that table.
                        if (!oListofSerialNo.ContainsKey(ComAdd))
                        {
                                dt = new DataTable("DeviceData");
                                dt.Columns.Add("Physical Address");
                                dt.Columns.Add("Current SerialNo Number");
                                dt.Columns.Add("Current timestamp");
                                dt.Columns.Add("ComAdd");
                                dt.Rows.Add(PhysicalAddr , SerialNo, time, PhyAdd[2].ToString());                             
                                this.oListofSerialNo.Add(ComAdd, dt);
                        }
                        else
                        {
                                this.oListofSerialNo[ComAdd].Rows.Add(PhysicalAddr, SerialNo, time, PhyAdd[2].ToString());
                        }

                    }
                }
            }
                    // These status checks run whether or not the reply was accepted.
                    if (oMessageRules.MessageObject.StatusType == (byte)EResponseType.MSG_ACK_WAIT)
                    {
                               if (OnProcessDelegate != null)
                               {
                                     OnProcessDelegate(this, null);
                               }
                    }
                    else if(oMessageRules.MessageObject.StatusType == (byte)EResponseType.MSG_POSITIVE_ACK)
                    {
                                if (OnSuccessDelegate != null)
                                {
                                   OnSuccessDelegate(this, oListofSerialNo);
                                    // The clear runs after the handler returns and only when a
                                    // handler exists, so the handler must copy anything it needs
                                    // to keep.
                                    oListofSerialNo.Clear();
                                }
                    }

            return boolSuccess;
        }

        /// <summary>
        /// The free sequence number is written back through iSequenceNumber. oParmList needs at
        /// least three entries that convert to bytes from 0 to 255, otherwise Convert.ToByte throws
        /// or indexing fails.
        /// </summary>
        public void SendUploadSerialNumber(CTreeNodePanel oPanel, ref byte iSequenceNumber, List<String> oParmList)
        {
            ArrayList parameterValues = new ArrayList();
            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);

            // Without a panel, the numbers of the currently connected panel and network are used.
            if (oPanel != null)
            {
                parameterValues.Add(oPanel.ConnectionPanelNo);
                parameterValues.Add(oPanel.ConnectionNetworkNo);
            }
            else
            {
                parameterValues.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
                parameterValues.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            }

            parameterValues.Add(Convert.ToByte(oParmList[0]));//Address
            parameterValues.Add(Convert.ToByte(oParmList[1]));//Com
            parameterValues.Add(Convert.ToByte(oParmList[2]));//RU


            // The sequence number is mapped to the panel, which may be null, before the message is
            // sent.
            m_oConnectionTypeProcessor.NodeMsgMap.AddEntry(iSequenceNumber, oPanel);

            SendMessage(parameterValues, false, iSequenceNumber);
        }
    }
}
