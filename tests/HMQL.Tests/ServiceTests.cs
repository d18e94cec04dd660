/*
 * Runs the query server end to end against real clients on this machine. The first test starts the
 * pipe server from the container and sends three length-prefixed queries. It then publishes the
 * application closing event and polls redirected standard error for the server's exit message. The
 * second test hosts the engine as a web service on a free loopback port. Both tests check the same
 * JSON shape: a ResultType plus a Results array.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel.Web;
using System.Text;
using System.Threading;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Events.UI;
using BelteLin.Infrastructure.Interfaces.Services.HMQL;
using BelteLin.Modules.Services.HMQL;
using Newtonsoft.Json.Linq;
using Unity;
using Xunit;

namespace HMQL.Tests
{
    // The HM2API named pipe and the web call, each with a real client on this machine.
    public class ServiceTests
    {
        [Fact]
        public void PipeClientGetsTheResultAndTheClosingEventStopsTheServer()
        {
            var engine = Host.Engine;
            var log = new StringWriter();
            TextWriter error = Console.Error;
            // Standard error is swapped for a synchronized writer so the server's threads can log
            // into it while the test reads it; the finally block puts the original back even when
            // an assertion fails.
            Console.SetError(TextWriter.Synchronized(log));
            try
            {
                Singletons.Container.Resolve<IHMQLServer>().Start();
                // Three queries, a fresh client each: the server keeps answering after its two threads have served one each.
                for (int n = 0; n < 3; n++)
                {
                    // A moment between clients, as the server replaces a finished thread on its next round.
                    Thread.Sleep(n == 0 ? 0 : 1000);
                    string answer;
                    using (var client = new NamedPipeClientStream(".", "HM2API", PipeDirection.InOut))
                    {
                        // The first client waits up to ten seconds because the server has only
                        // just been started; later clients wait three.
                        client.Connect(n == 0 ? 10000 : 3000);
                        // 2-byte big-endian length, then the query in UTF-16; the answer comes back the same way.
                        byte[] query = Encoding.Unicode.GetBytes("select * from hands where GameNumber = 1001");
                        // The prefix counts bytes, not characters: this query has 43 characters,
                        // which is 86 bytes in UTF-16, so it is sent as 0 then 86.
                        client.Write(new[] { (byte)(query.Length >> 8), (byte)query.Length }, 0, 2);
                        client.Write(query, 0, query.Length);
                        client.Flush();
                        int length = client.ReadByte() * 256 + client.ReadByte();
                        var reply = new byte[length];
                        // Read may return fewer bytes than asked for, so the loop keeps reading
                        // until the whole announced length has arrived.
                        for (int read = 0; read < length;)
                        {
                            read += client.Read(reply, read, length - read);
                        }
                        answer = Encoding.Unicode.GetString(reply);
                    }
                    var json = JObject.Parse(answer);
                    Assert.Equal("Hands", (string)json["ResultType"]);
                    Assert.Equal(1001, (int)json["Results"].Single()["GameNumber"]);
                }

                // The server reacts to the event on its own thread, so the loop below gives it up
                // to ten seconds (100 rounds of 100 ms) to log before the assertion.
                Singletons.EventAggregator.GetEvent<ApplicationClosingEvent>().Publish(new CancelEventArgs());
                for (int i = 0; i < 100 && !log.ToString().Contains("Received closing event"); i++)
                {
                    Thread.Sleep(100);
                }
                Assert.Contains("<IPC> Received closing event, cancelling worker and exiting...", log.ToString());
            }
            finally
            {
                Console.SetError(error);
            }
        }

        [Fact]
        public void WebQueryReturnsTheResultAsJson()
        {
            var engine = Host.Engine;
            // Binding to port 0 lets the system choose a free port; the port is read back and
            // released so the web host can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var address = "http://127.0.0.1:" + port + "/hmql";
            using (var host = new WebServiceHost(typeof(HMQLEngine), new Uri(address)))
            {
                host.Open();
                // The query goes in the q parameter of the Query route and is escaped so that its
                // spaces survive in the URL.
                string answer = new WebClient().DownloadString(address + "/Query?q=" + Uri.EscapeDataString("select vpip from stats group by position"));
                var json = JObject.Parse(answer);
                Assert.Equal("Stats", (string)json["ResultType"]);
                Assert.Contains(json["Results"], row => (string)row["Position"] == "SmallBlind" && (decimal)row["VPIP"] == 1m);
            }
        }
    }
}
