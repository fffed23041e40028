// Stand-in for an IFP2000 fire-alarm panel on the network. The panel is a device and is not
// rebuilt here: this is a plain TFTP server (RFC 1350, octet mode) on port 69 that keeps one
// panel's state and acts on the file names that the IFP2000 resources hold.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using IxdaRen.Software.Framework.FireSystems.Common;

namespace IxdaRen.Software.Framework.FireSystems.Stubs
{
    public class IFP2000PanelStandIn : IDisposable
    {
        public const int Port = 69;
        private const int BlockSize = 512;
        private const int TimeoutMilliseconds = 1000;
        private const int Retries = 5;

        private static readonly ResourceManager Resources = new ResourceManager(
            "IxdaRen.Software.Framework.FireSystems.Common.Resources.IFP2000Resources", typeof(PanelManager).Assembly);

        private readonly object gate = new object();
        private readonly UdpClient server;
        private readonly IPAddress address;
        private readonly Thread listener;
        private bool bootMode;

        /// <summary>Starts a panel whose application runs, listening on address, port 69.</summary>
        public IFP2000PanelStandIn(IPAddress address)
        {
            this.address = address;
            server = new UdpClient(new IPEndPoint(address, Port));
            listener = new Thread(Listen) { IsBackground = true, Name = "IFP2000 stand-in" };
            listener.Start();
        }

        /// <summary>The boot loader's version; empty for a boot loader that reports none.</summary>
        public string BootVersion { get; set; } = "1.00";

        /// <summary>The installed application image; null once erased.</summary>
        public byte[] Application { get; private set; } = new byte[0];

        public bool OptionsErased { get; private set; }

        /// <summary>Network settings by their line letter: I, M, G, S and O.</summary>
        public IDictionary<char, string> Settings { get; } = new Dictionary<char, string>();

        /// <summary>What a read of the status file answers.</summary>
        public string Status
        {
            get
            {
                lock (gate)
                {
                    return bootMode || Application == null ? "Idle " + BootVersion : "APP 1.0";
                }
            }
        }

        public void Dispose()
        {
            server.Close();
            listener.Join();
        }

        private void Listen()
        {
            while (true)
            {
                IPEndPoint client = new IPEndPoint(IPAddress.Any, 0);
                byte[] request;
                try
                {
                    request = server.Receive(ref client);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                if (request.Length > 2)
                {
                    // Only the file name is read, and the mode that RFC 1350 puts after it is
                    // ignored, so a netascii or mail request is served as octet, without
                    // netascii's line-ending conversion.
                    string fileName = Encoding.ASCII.GetString(request, 2, request.Length - 2).Split('\0')[0];
                    // The opcode is taken from its low byte alone, whereas RFC 1350 defines it as
                    // a two-byte number.
                    Task.Run(() => Serve(request[1], fileName, client));
                }
            }
        }

        private void Serve(int opcode, string fileName, IPEndPoint client)
        {
            using (UdpClient transfer = new UdpClient(new IPEndPoint(address, 0)))
            {
                transfer.Client.ReceiveTimeout = TimeoutMilliseconds;
                try
                {
                    if (opcode == 1 && fileName == Resources.GetString("StatusFileName"))
                    {
                        Send(transfer, client, Encoding.ASCII.GetBytes(Status));
                    }
                    else if (opcode == 2 && Writable(fileName))
                    {
                        Receive(transfer, client, data => Apply(fileName, data));
                    }
                    else
                    {
                        byte[] error = Encoding.ASCII.GetBytes("\0\u0005\0\u0001File not found\0");
                        transfer.Send(error, error.Length, client);
                    }
                }
                catch (Exception e) when (e is SocketException || e is TimeoutException)
                {
                    // The client went away; the transfer is dropped.
                }
            }
        }

        private static bool Writable(string fileName)
        {
            return new[] { "BootModeFileName", "EraseAppFileName", "EraseOptionsFileName", "DefaultNetworkFileName", "UpdateAppFileName" }
                .Any(name => Resources.GetString(name) == fileName);
        }

        private void Apply(string fileName, byte[] data)
        {
            lock (gate)
            {
                if (fileName == Resources.GetString("BootModeFileName"))
                {
                    bootMode = true;
                }
                else if (fileName == Resources.GetString("EraseAppFileName") && bootMode)
                {
                    Application = null;
                }
                else if (fileName == Resources.GetString("EraseOptionsFileName") && bootMode)
                {
                    OptionsErased = true;
                }
                else if (fileName == Resources.GetString("UpdateAppFileName") && bootMode)
                {
                    Application = data;
                    bootMode = false;
                }
                else if (fileName == Resources.GetString("DefaultNetworkFileName"))
                {
                    foreach (string line in Encoding.ASCII.GetString(data).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if ("IMGSO".IndexOf(line[0]) >= 0)
                        {
                            Settings[line[0]] = line.Substring(1);
                        }
                    }
                }
            }
        }

        private static void Send(UdpClient transfer, IPEndPoint client, byte[] data)
        {
            int sent = 0;
            for (ushort block = 1; ; block++)
            {
                int length = Math.Min(BlockSize, data.Length - sent);
                byte[] packet = new byte[4 + length];
                packet[1] = 3;
                packet[2] = (byte)(block >> 8);
                packet[3] = (byte)block;
                Array.Copy(data, sent, packet, 4, length);
                Exchange(transfer, client, packet, 4, block);
                sent += length;
                if (length < BlockSize)
                {
                    return;
                }
            }
        }

        /// <summary>Takes a written file, and hands it on before the last block is acknowledged.</summary>
        private static void Receive(UdpClient transfer, IPEndPoint client, Action<byte[]> apply)
        {
            MemoryStream received = new MemoryStream();
            byte[] ack = new byte[] { 0, 4, 0, 0 };
            for (ushort block = 1; ; block++)
            {
                byte[] data = Exchange(transfer, client, ack, 3, block);
                received.Write(data, 4, data.Length - 4);
                ack = new byte[] { 0, 4, (byte)(block >> 8), (byte)block };
                if (data.Length - 4 < BlockSize)
                {
                    apply(received.ToArray());
                    transfer.Send(ack, ack.Length, client);
                    return;
                }
            }
        }

        /// <summary>Sends a packet until the client answers with the given opcode and block.</summary>
        private static byte[] Exchange(UdpClient transfer, IPEndPoint client, byte[] packet, int opcode, ushort block)
        {
            for (int attempt = 0; attempt <= Retries; attempt++)
            {
                transfer.Send(packet, packet.Length, client);
                try
                {
                    while (true)
                    {
                        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                        byte[] reply = transfer.Receive(ref from);
                        if (from.Equals(client) && reply.Length >= 4 && reply[1] == opcode && ((reply[2] << 8) | reply[3]) == block)
                        {
                            return reply;
                        }
                    }
                }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.TimedOut)
                {
                }
            }
            throw new TimeoutException("No answer from " + client);
        }
    }
}
