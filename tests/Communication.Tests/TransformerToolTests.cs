/*
 * Runs the transformer tool exchange from start to finish against the TransformerTool.exe beside
 * the test assembly, in a fresh temporary folder. The test builds an environment and the comm
 * handler, starts communication, and waits for the init reply. It then sends one to-binary request
 * for a small XML file and waits for that reply. One event is shared by both waits, and the
 * delegates fill locals that are checked only after the connection is stopped.
 */
using System;
using System.IO;
using System.Threading;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.TransformerToolMessages;
using Xunit;

namespace Communication.Tests
{
    /// <summary>
    /// 032 through 020's handler: the transformer tool exchange as the transformer tool dialog (029)
    /// runs it. The handler starts the tool program (the stand-in stubs/TransformerTool) with its
    /// flags and a free port, connects on this machine, sends the init message, then a to-binary
    /// request for a configuration file and the shut-down, and reads the tool's replies.
    /// </summary>
    public class TransformerToolTests
    {
        [Fact]
        public void InitThenToBinary()
        {
            // A new GUID-named folder per run keeps parallel or repeated runs from sharing files.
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
            var link = new CMagicPanelTransformerToolCommHandler(env, 1000, CMagicPanelTransformerToolCommHandler.TransformerToolManager)
            {
                TempPath = folder,
                TransformerTool = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TransformerTool.exe"),
            };
            link.CreateAllObjects();
            // The folder is appended straight after -w, with no space between them.
            link.ExeFlags = "-t -s- -x -w" + folder;
            var processors = link.GetConnectionTypeProcessor(MessageHandlerTypes.TransformerTool);
            // The casts rely on key "1" giving the init processor and key "3" the to-binary
            // processor.
            var init = (CTransformerInitMessage)processors.GetMessageProcessor("1");
            var toBinary = (CToBinary)processors.GetMessageProcessor("3");
            object initReply = null, fileInfo = null;
            var inProgress = 0;
            using (var done = new ManualResetEventSlim())
            {
                // The delegate is set before StartCommunication so that an early init reply still
                // sets the event.
                init.OnSuccessDelegate = (p, data) => { initReply = data; done.Set(); };
                link.StartCommunication();
                Assert.True(done.Wait(20000), "no init reply");
                Assert.Equal(PhysicalConnectionErrorCodes.CONNECTIONOK, processors.PhysicalConnection.PhysicalConnectionStatus);
                // Without Reset, the second Wait would return at once because the event is still
                // set from the init reply.
                done.Reset();
                // Counts progress callbacks, which the asserts below expect to be exactly one.
                toBinary.OnProcessDelegate = (p, data) => inProgress++;
                toBinary.OnSuccessDelegate = (p, data) => { fileInfo = data; done.Set(); };
                toBinary.SendTransformMessage(source, true);
                Assert.True(done.Wait(20000), "no to-binary reply");
                toBinary.DropConnection();
                link.StopCommunication();
            }

            // The asterisk is part of the expected reply text, not a wildcard.
            Assert.Equal("TransformerTool * schema 2.1", initReply.ToString());
            Assert.Equal(1, inProgress);
            var info = Assert.IsType<CFileInformation>(fileInfo);
            Assert.False(info.Errors);
            Assert.Equal(Path.Combine(folder, "config.dat"), info.FileName);
            // The reported flash size must equal the byte length of the source XML.
            Assert.Equal(new FileInfo(source).Length, info.SizeInFlash);
            Assert.True(File.Exists(info.FileName));
            Directory.Delete(folder, true);
        }
    }
}
