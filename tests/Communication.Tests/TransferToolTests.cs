using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.TransferToolMessages;
using TransferToolPanel;
using Xunit;
using StatusTypeEnums = BRATEZA.PanelConfig.TransferToolMessages.StatusTypeEnums;

namespace Communication.Tests
{
    /// <summary>
    /// 031: a transfer tool exchange with the panel stand-in (stubs/TransferToolPanel) on this
    /// machine: login to the panel of a configuration, then the number of its history entries.
    /// </summary>
    public class TransferToolTests
    {
        private const string Link = "TRANSFERTOOL";

        // 031 names the disconnect (2) and logout (4) message numbers; those of login and history
        // count are not in the codebase, so the link below and the stand-in are given the same ones.
        private const byte Login = 3, HistoryCount = 20;

        private const string Definitions =
            "<NodeDefinitions>" +
            "<NETWORK><DEFAULT_PROPERTIES SaveName='CONFIG_NETWORK' DisplayName='Network' SubNodesPossible='PANEL' /><PropertyNames><netGroup default='1' /><netNode default='2' /></PropertyNames></NETWORK>" +
            "<PANEL><DEFAULT_PROPERTIES DisplayName='Panel' ParentNode='NETWORK' /></PANEL>" +
            "</NodeDefinitions>";

        /// <summary>Reply statuses of the transfer tool link (031 StatusTypeEnums)</summary>
        private class TransferToolEnums : CEnums
        {
            public override bool IsOK(byte iStatus) => iStatus == (byte)StatusTypeEnums.CMR_OK || iStatus == (byte)StatusTypeEnums.CMR_LUCA_ERROR;
            public override bool IsContinue(byte iStatus) => iStatus == (byte)StatusTypeEnums.CMR_IN_PROGRESS;
            public override bool IsAllOK(byte iStatus) => IsOK(iStatus) || IsContinue(iStatus);
            public override bool IsError(byte iStatus) => !IsAllOK(iStatus);
        }

        private class TransferToolProcessors : CConnectionTypeProcessor
        {
            public TransferToolProcessors(CCommunicationHandler oHandler, IEnvironment oEnv) : base(oHandler, Link, oEnv)
            {
                EnumsObject = new TransferToolEnums();
            }

            public override void CreateSpecificObjects()
            {
                m_oSubMessageHandlers.Add(Login.ToString(), new CLoginMessageProcessor(this, new CMessageType(Login), m_oEnv));
                m_oSubMessageHandlers.Add(HistoryCount.ToString(), new CGetNoOfHistoryEntries(this, new CMessageType(HistoryCount), m_oEnv));
            }
        }

        private class PanelLink : CCommunicationHandler
        {
            public PanelLink(IEnvironment oEnv) : base(oEnv, 1000, "PanelLink")
            {
            }

            public override void CreateAllObjects()
            {
                m_oPhysicalConnection.Add(Link, new CPhysicalConnection(this, Link, m_oEnv));
                m_oConnentionTypeProcessors.Add(Link, new TransferToolProcessors(this, m_oEnv));
            }
        }

        [Fact]
        public void LoginThenHistoryCount()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "transfer-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "definitions.xml"), Definitions);
            var env = new CEnvironmentClass(null);
            env.NodeCreator = new CMagicPanelNodeCreator(env);
            env.LoadDefaultNodes(Path.Combine(folder, "definitions.xml"));
            var network = (CTreeNodeNetwork)env.NodeCreator.CreateNode("NETWORK");
            var panel = (CTreeNodePanel)env.NodeCreator.CreateNode("PANEL");
            Assert.True(network.AddNode(panel, 0));
            panel.LoginID = "ADMIN";
            panel.Passcode = "1234";

            var requests = new Dictionary<string, byte> { ["LOGIN"] = Login, ["HISTORYCOUNT"] = HistoryCount };
            using (var standIn = new PanelStandIn(0, 2, 1, requests, new Dictionary<string, string> { ["ADMIN"] = "1234" }, new[] { "alarm", "fault", "reset" }))
            using (var done = new ManualResetEventSlim())
            {
                var link = new PanelLink(env);
                link.CreateAllObjects();
                link.PanelConnectedTo = panel;
                var processors = link.GetConnectionTypeProcessor(Link);
                var login = (CLoginMessageProcessor)processors.GetMessageProcessor(Login.ToString());
                var history = (CGetNoOfHistoryEntries)processors.GetMessageProcessor(HistoryCount.ToString());
                object count = null;
                login.OnSuccessDelegate = (p, data) => done.Set();
                history.OnSuccessDelegate = (p, data) => { count = ((object[])data)[1]; done.Set(); };
                link.GetPhysicalConnection(Link).InitPhysicalConnection(standIn.Port, IPAddress.Loopback);

                Assert.True(login.SendLoginMessage(panel));
                Assert.True(done.Wait(10000), "no login reply");
                Assert.True(link.LoggedIn);
                Assert.Equal(2, panel.ConnectionPanelNo);
                Assert.Equal(1, panel.ConnectionNetworkNo);

                done.Reset();
                byte sequence = 0;
                history.SendGetNoOfHistoryEntries(panel, ref sequence);
                Assert.True(done.Wait(10000), "no history count reply");
                Assert.Equal(3u, count);
                link.StopCommunication();
            }
            Directory.Delete(folder, true);
        }
    }
}
