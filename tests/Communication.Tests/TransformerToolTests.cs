using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.TransformerToolMessages;
using Xunit;

namespace Communication.Tests
{
    /// <summary>
    /// 032: the transformer tool exchange. The connection starts the tool program (the stand-in
    /// stubs/TransformerTool) with its flags and port, connects on 127.0.0.1, sends the init
    /// message, then a to-binary request for a configuration file, and reads the tool's replies.
    /// </summary>
    public class TransformerToolTests
    {
        private const string Tool = "TRANSFORMERTOOL";

        /// <summary>
        /// The link as the transformer tool dialog sets it up (020's CMagicPanelTransformerToolCommHandler
        /// is missing): tool connection and message processors under one type name.
        /// </summary>
        private class TransformerLink : CCommunicationHandler
        {
            private readonly string _folder;
            private readonly int _port;

            public TransformerLink(IEnvironment env, string folder, int port) : base(env, 1000, "TransformerToolManager")
            {
                _folder = folder;
                _port = port;
            }

            public override void CreateAllObjects()
            {
                var connection = new CTransformerToolPhysicalConnection(this, Tool, m_oEnv)
                {
                    TransformerTool = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TransformerTool.exe"),
                    ExeFlags = "-t -s- -x -w" + _folder,
                };
                var processor = new CConnectionTypeProcessorTransformerTool(this, Tool, m_oEnv) { TempPath = _folder };
                m_oPhysicalConnection.Add(Tool, connection);
                m_oConnentionTypeProcessors.Add(Tool, processor);
            }

            public override void StartCommunication()
            {
                GetPhysicalConnection(Tool).InitPhysicalConnection(_port, IPAddress.Loopback);
                StartTimer();
            }
        }

        [Fact]
        public void InitThenToBinary()
        {
            var folder = Path.Combine(Path.GetTempPath(), "trafo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var source = Path.Combine(folder, "config.xml");
            File.WriteAllText(source, "<CONFIGURATION><PANEL /></CONFIGURATION>");
            var env = new CEnvironmentClass(null)
            {
                SinglePanelMode = true,
                Language = CLanguageId.EN_US,
                m_sDefaultXMLFileVersionNumber = "2.1",
            };
            env.AttachObject(CEnvironmentClassKeys.PanelViewKey, new CGenericFrmPanelView());
            var link = new TransformerLink(env, folder, FreePort());
            link.CreateAllObjects();
            var processors = link.GetConnectionTypeProcessor(Tool);
            var init = (CTransformerInitMessage)processors.GetMessageProcessor("1");
            var toBinary = (CToBinary)processors.GetMessageProcessor("3");
            object initReply = null, fileInfo = null;
            var inProgress = 0;
            using (var done = new ManualResetEventSlim())
            {
                init.OnSuccessDelegate = (p, data) => { initReply = data; done.Set(); };
                link.StartCommunication();
                Assert.True(done.Wait(20000), "no init reply");
                Assert.Equal(PhysicalConnectionErrorCodes.CONNECTIONOK, processors.PhysicalConnection.PhysicalConnectionStatus);
                done.Reset();
                toBinary.OnProcessDelegate = (p, data) => inProgress++;
                toBinary.OnSuccessDelegate = (p, data) => { fileInfo = data; done.Set(); };
                toBinary.SendTransformMessage(source, true);
                Assert.True(done.Wait(20000), "no to-binary reply");
                toBinary.DropConnection();
                link.StopCommunication();
            }

            Assert.Equal("TransformerTool * schema 2.1", initReply.ToString());
            Assert.Equal(1, inProgress);
            var info = Assert.IsType<CFileInformation>(fileInfo);
            Assert.False(info.Errors);
            Assert.Equal(Path.Combine(folder, "config.dat"), info.FileName);
            Assert.Equal(new FileInfo(source).Length, info.SizeInFlash);
            Assert.True(File.Exists(info.FileName));
            Directory.Delete(folder, true);
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
