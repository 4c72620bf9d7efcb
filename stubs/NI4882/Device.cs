// Stand-in for the NI-488.2 GPIB board driver: only the members the libraries call.
// There is no GPIB board here; each device is reached over TCP at the address that the
// environment variable GPIB<board>_<primaryAddress> names (host:port, for example
// GPIB0_22=127.0.0.1:5025), where an instrument stand-in answers as the instrument would.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace NationalInstruments.NI4882
{
    public enum TimeoutValue { T300ms, T1s, T3s, T10s, T30s, T100s, T300s, T1000s }

    [Flags]
    public enum GpibStatusFlags { IOComplete = 0x100 }

    public class Device : IDisposable
    {
        private static readonly int[] TIMEOUT_MS = { 300, 1000, 3000, 10000, 30000, 100000, 300000, 1000000 };

        private readonly string m_address;
        private TcpClient m_client;
        private NetworkStream m_stream;
        private Thread m_reader;
        private volatile bool m_aborted;

        /// <summary>
        /// The secondary address is not used in this stub, which finds a device by board and
        /// primary address only; NI-488.2 addresses the device with it as well.
        /// </summary>
        public Device(int boardNumber, byte primaryAddress, byte secondaryAddress)
        {
            m_address = Environment.GetEnvironmentVariable("GPIB" + boardNumber + "_" + primaryAddress);
            IOTimeout = TimeoutValue.T10s;
        }

        public TimeoutValue IOTimeout { get; set; }

        private NetworkStream Stream
        {
            get
            {
                if (m_stream == null)
                {
                    if (string.IsNullOrEmpty(m_address))
                    {
                        throw new IOException("No instrument at this GPIB address.");
                    }
                    string[] parts = m_address.Split(':');
                    m_client = new TcpClient(parts[0], int.Parse(parts[1]));
                    m_stream = m_client.GetStream();
                }
                m_stream.ReadTimeout = TIMEOUT_MS[(int)IOTimeout];
                return m_stream;
            }
        }

        /// <summary>
        /// This stub only flushes the stream, whereas NI-488.2's Device.Clear sends a device clear
        /// to the instrument.
        /// </summary>
        public void Clear()
        {
            Stream.Flush();
        }

        public void Write(string data)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(data);

            Stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Reads one reply, up to and including its line feed (the end of the message), on a
        /// background thread, then calls back.
        /// </summary>
        public IAsyncResult BeginRead(AsyncCallback callback, object state)
        {
            ReadResult result = new ReadResult(state);
            NetworkStream stream = Stream;

            m_aborted = false;
            m_reader = new Thread(() =>
            {
                StringBuilder reply = new StringBuilder();
                try
                {
                    int b;
                    while ((b = stream.ReadByte()) >= 0)
                    {
                        reply.Append((char)b);
                        if (b == '\n') { break; }
                    }
                }
                catch (Exception error)
                {
                    result.Error = error;
                }
                if (m_aborted) { return; }
                result.Complete(reply.ToString());
                if (callback != null) { callback(result); }
            });
            m_reader.IsBackground = true;
            m_reader.Start();
            return result;
        }

        public string EndReadString(IAsyncResult asyncResult)
        {
            ReadResult result = (ReadResult)asyncResult;

            result.AsyncWaitHandle.WaitOne();
            if (result.Error != null)
            {
                throw new IOException(result.Error.Message, result.Error);
            }
            return result.Data;
        }

        /// <summary>
        /// Here only the callback is suppressed, while the read thread goes on until a line feed,
        /// the end of the stream or the timeout; NI-488.2 stops the pending I/O.
        /// </summary>
        public void AbortAsynchronousIO()
        {
            m_aborted = true;
        }

        /// <summary>
        /// This stub ignores the mask, waits at most the I/O timeout for the last read thread and
        /// always reports IOComplete; NI-488.2 waits for the status events in the mask.
        /// </summary>
        public GpibStatusFlags Wait(GpibStatusFlags mask)
        {
            Thread reader = m_reader;

            if (reader != null) { reader.Join(TIMEOUT_MS[(int)IOTimeout]); }
            return GpibStatusFlags.IOComplete;
        }

        public void Dispose()
        {
            m_aborted = true;
            if (m_client != null) { m_client.Close(); }
            m_client = null;
            m_stream = null;
        }

        private class ReadResult : IAsyncResult
        {
            private readonly ManualResetEvent m_done = new ManualResetEvent(false);

            public ReadResult(object state) { AsyncState = state; }

            public string Data { get; private set; }
            public Exception Error { get; set; }
            public object AsyncState { get; private set; }
            public WaitHandle AsyncWaitHandle { get { return m_done; } }
            public bool CompletedSynchronously { get { return false; } }
            public bool IsCompleted { get { return Data != null; } }

            public void Complete(string data)
            {
                Data = data;
                m_done.Set();
            }
        }
    }
}
