/*
 * Runs a named-pipe IPC server on a BackgroundWorker that keeps a small pool of listener threads,
 * each serving one client request and then ending. Start subscribes Stop to the
 * application-closing event and launches the worker. The worker's loop polls each thread with a
 * short Join, replaces any that have finished, and returns once Stop requests cancellation. Each
 * listener reads one length-prefixed UTF-16 query through StreamString, resolves an engine from
 * the shared container, runs the query and writes the result's text back. It then closes its pipe.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Events.UI;
using BelteLin.Infrastructure.Interfaces.Services.HMQL;
using Unity;

namespace BelteLin.Modules.Services.HMQL
{
    #region Server
    public class APIServer : IHMQLServer
    {
        private bool running;
        private BackgroundWorker _backgroundWorker;
        /// <summary>
        /// numThreads sizes the thread array and is also each pipe's maximum instance count, so
        /// every listener thread can hold its own instance of the same pipe name at once.
        /// </summary>
        private static int numThreads = 2;
        private static string apiPipeName = "HM2API";

        public void BackgroundStartServer()
        {
            // The dispatcher of the calling thread is handed to the worker as its argument, while
            // the worker body itself runs on a thread-pool thread.
            var uiScheduler = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.WorkerReportsProgress = false;
            _backgroundWorker.DoWork += background_DoWork;
            _backgroundWorker.RunWorkerAsync(uiScheduler);

        }

        public static IHMQLEngine CreateEngine(IUnityContainer _container)
        {
            // The engine is whatever the container has registered for IHMQLEngine, with its
            // constructor dependencies supplied by that container.
            return _container.Resolve< IHMQLEngine>();
        }

        #region Background worker methods

        private void background_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = e.Argument;
            try
            {
                Thread[] servers = new Thread[numThreads];
                HMLogger.Instance.Log("<IPC> *** HM2 IPC API Server Started up.");
                HMLogger.Instance.Log("<IPC> Waiting for client to connect and submit new API request...\n");
                running = true;
                int numThreadsActive = 0;
                //Spin up concurrent threads to handle multiple simultaneous requests
                for (numThreadsActive = 0; numThreadsActive < numThreads; numThreadsActive++)
                {
                    servers[numThreadsActive] = new Thread(ServerThread);
                    // Background threads do not keep the process alive, so listeners still blocked
                    // waiting for a client end with the application.
                    servers[numThreadsActive].IsBackground = true;
                    servers[numThreadsActive].Start();
                }
                //wait a short time, let the threads all spin up
                System.Threading.Thread.Sleep(1000);
                //Loop until cancelled. Each thread finishes by itself once it has completed its query and is then replaced by a new one
                while (numThreadsActive > 0)
                {
                    // Join(250) is used per slot, so with two idle threads one pass takes about
                    // 500 ms. That bounds how late a cancellation request is noticed.
                    for (int i = 0; i < numThreads; i++)
                    {
                        if (servers[i] != null)
                        {
                            if (servers[i].Join(250))
                            {
                                HMLogger.Instance.Log("<IPC> Server thread " + servers[i].ManagedThreadId + " finished.");
                                servers[i] = new Thread(ServerThread);
                                servers[i].IsBackground = true;
                                servers[i].Start();
                            }
                        }
                    }
                    //a cancel signal has been received, close all work threads
                    if (_backgroundWorker.CancellationPending)
                    {
                        HMLogger.Instance.Log("<IPC> Received closing event, cancelling worker and exiting...");
                        // Marks the worker's run as cancelled. The listener threads are not
                        // stopped here.
                        e.Cancel = true;
                        return;
                    }
                }
                HMLogger.Instance.Log("<IPC> Server threads exhausted, exiting.");

            }
            catch (Exception x)
            {
                HMLogger.Instance.Log(x);
            }
        }
        #endregion

        /// <summary>
        /// Reached through the ApplicationClosingEvent subscription made in Start.
        /// </summary>
        private void OnApplicationClosing(System.ComponentModel.CancelEventArgs args)
        {
            Stop();
        }

        #region Subroutines

        public void Start()
        {
            Singletons.EventAggregator.GetEvent<ApplicationClosingEvent>().Subscribe(OnApplicationClosing);
            if (!running)
            {
                BackgroundStartServer();
            }
        }

        public void Stop()
        {
            HMLogger.Instance.Log("<IPC> Killing IPC API Server...");
            // Needs Start to have run first, since _backgroundWorker is only created by
            // BackgroundStartServer.
            _backgroundWorker.CancelAsync();
        }

        public APIServer()
        {
            HMLogger.Instance.Log("<IPC> Constructed API Server.");
        }

        private static void ServerThread(object data)
        {
            // Each thread opens its own server instance under the shared pipe name, so up to
            // numThreads clients can be served concurrently.
            NamedPipeServerStream pipeServer = new NamedPipeServerStream(apiPipeName, PipeDirection.InOut, numThreads);

            int threadId = Thread.CurrentThread.ManagedThreadId;

            // Wait for a client to connect
            pipeServer.WaitForConnection();
            HMLogger.Instance.Log("<IPC> API Client connected on thread [" + threadId + "].");
            try
            {
                // Stream for the request.
                var sr = new StreamString(pipeServer);

                // Read request from client
                var query = sr.ReadString();

                // The client's identity is read from the pipe and logged alongside the query text.
                HMLogger.Instance.Log("<IPC> Received API Query => " + query + " => on thread [" + threadId + "] as user: " + pipeServer.GetImpersonationUserName() + ".");
                // Do the work      
                IHMQLEngine hmqlEngine = CreateEngine(Singletons.Container);
                IHMQLResult result = hmqlEngine.ExecuteQuery(query);

                // Send data back to the client
                sr.WriteString(result.ToString());
                HMLogger.Instance.Log("<IPC> Sent back API results.");
            }
            catch (Exception e)
            {
                HMLogger.Instance.Log(e);
            }
            // Closed after both success and failure, freeing the pipe instance for the replacement
            // thread the worker starts.
            pipeServer.Close();
        }

        /// <summary>
        /// Frames strings as a two-byte big-endian length followed by that many bytes of UTF-16
        /// text. For example, a 10-character string is 20 bytes, sent as prefix bytes 0 and 20.
        /// </summary>
        public class StreamString
        {
            private Stream ioStream;
            private UnicodeEncoding streamEncoding;

            public StreamString(Stream ioStream)
            {
                this.ioStream = ioStream;
                streamEncoding = new UnicodeEncoding();
            }

            public string ReadString()
            {
                int len = 0;

                // High byte comes first, so lengths run from 0 to 65535 bytes.
                len = this.ioStream.ReadByte() * 256;
                len += this.ioStream.ReadByte();
                var inBuffer = new byte[len];
                this.ioStream.Read(inBuffer, 0, len);
                return streamEncoding.GetString(inBuffer);
            }

            public int WriteString(string outString)
            {
                byte[] outBuffer = streamEncoding.GetBytes(outString);
                int len = outBuffer.Length;
                // The length must fit the two-byte prefix, so longer text is cut to its first
                // 65535 bytes. For example, a 40000-character result encodes to 80000 bytes, and
                // only 65535 of them are sent.
                if (len > UInt16.MaxValue)
                {
                    len = (int)UInt16.MaxValue;
                }
                this.ioStream.WriteByte((byte)(len / 256));
                this.ioStream.WriteByte((byte)(len & 255));
                this.ioStream.Write(outBuffer, 0, len);
                this.ioStream.Flush();

                // Reports the full encoded length plus the two prefix bytes, even when the text
                // was truncated.
                return outBuffer.Length + 2;
            }
        }
        #endregion
    }
    #endregion
}
