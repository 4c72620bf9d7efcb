using System.IO;
using System.IO.Ports;
using System.Threading;
using Generator3900Library;
using GeneratorInterfaceLibrary;
using Xunit;

namespace ControLog.Tests
{
    public class GeneratorStandInTests
    {
        [Fact]
        public void HandshakeCompletesAndAReadingArrives()
        {
            using (StandIn standIn = new StandIn("3900"))
            {
                string folder = Path.Combine(MainForm.Home, "standin");
                Directory.CreateDirectory(folder);
                Generator3900Configuration config = new Generator3900Configuration(Path.Combine(folder, "GeneratorConfig.xml"));
                SerialPort port = config.CommPort;
                port.PortName = standIn.Address;
                config.CommPort = port;
                config.AccessIntervalMilliSeconds = 300;
                Generator3900 generator = new Generator3900();
                generator.Initialize(config);
                generator.Open();

                for (int i = 0; i < 40 && !(generator.CommunicationEstablished && generator.GetActualValue("Supply Pressure").Valid); i++)
                {
                    generator.DoWork();
                    DoWorkStatus status;
                    while ((status = generator.Status) != null)
                    {
                        Assert.Equal("", status.Error);
                        // As UpdateGeneratorDisplay does: two error-free replies establish communication.
                        if (!generator.ConnectionEstablished) { generator.ConnectionEstablished = true; }
                        else { generator.CommunicationEstablished = true; }
                    }
                    Thread.Sleep(300);
                }
                generator.Close();

                Assert.True(generator.CommunicationEstablished, "communication");
                Assert.True(generator.GetActualValue("Supply Pressure").Valid, "supply pressure");
                Assert.True(generator.IsShutdown, "shut down");
            }
        }
    }
}
