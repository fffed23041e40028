/*
 * Moves files to and from a host over TFTP. Get and Put build a request, then go block by block
 * through Exchange, which sends a packet, waits for the matching answer and resends on timeout.
 * The first answer moves the conversation from port 69 to the port the server chose, and Exchange
 * hands that endpoint back through its ref parameter so later packets go there. Packets are built
 * with Request, Packet and the SetNumber extension, and every moved block is reported through
 * OnTransfer with the caller's operation.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;

namespace IxdaRen.Software.Framework.Common.TFTPClient
{
    /// <summary>
    /// A TFTP client (RFC 1350): octet mode, 512-byte blocks, requests to port 69. Each packet
    /// waits a bounded time for its answer and is sent again a bounded number of times.
    /// </summary>
    public class TFTP
    {
        private const int Port = 69;
        private const int BlockSize = 512;
        private const int TimeoutMilliseconds = 1000;
        private const int Retries = 5;

        /// <summary>
        /// Opcodes as RFC 1350 numbers them.
        /// </summary>
        private const ushort RRQ = 1, WRQ = 2, DATA = 3, ACK = 4, ERROR = 5;

        /// <summary>Reports a transfer's progress; BytesTotal is 0 while a read's size is unknown.</summary>
        public delegate void OnTransferDelegate(object UserObject, long BytesTransferred, long BytesTotal);

        /// <summary>Raised as each block moves, with the caller's operation as UserObject.</summary>
        public event OnTransferDelegate OnTransfer;

        /// <summary>
        /// Reads a file from the host. A failed transfer throws.
        /// </summary>
        public byte[] Get(PanelOperation po, string fileName, IPAddress host)
        {
            using (UdpClient udp = Open(host))
            using (MemoryStream received = new MemoryStream())
            {
                IPEndPoint server = new IPEndPoint(host, Port);
                byte[] packet = Request(RRQ, fileName);
                // Data blocks are numbered from 1, and the RRQ itself is answered by block 1.
                ushort expected = 1;
                while (true)
                {
                    // The first pass sends the RRQ; each later pass sends the ACK of the previous
                    // block, which also asks for the next one.
                    byte[] reply = Exchange(udp, packet, ref server, DATA, expected);
                    int length = reply.Length - 4;
                    received.Write(reply, 4, length);
                    packet = Packet(ACK, expected);
                    Raise(po, received.Length, 0);
                    // A block shorter than 512 bytes, even an empty one, ends the file: 1000 bytes
                    // arrive as 512 then 488, and exactly 1024 bytes arrive as 512, 512 and an
                    // empty block 3.
                    if (length < BlockSize)
                    {
                        // The last ACK is sent once with no wait, as nothing answers it.
                        udp.Send(packet, packet.Length, server);
                        return received.ToArray();
                    }
                    expected++;
                }
            }
        }

        /// <summary>
        /// Writes data to a file on the host. Returns false when the transfer fails.
        /// </summary>
        public bool Put(PanelOperation po, byte[] data, string fileName, IPAddress host)
        {
            try
            {
                using (UdpClient udp = Open(host))
                {
                    IPEndPoint server = new IPEndPoint(host, Port);
                    // The host accepts a write request with an ACK of block 0.
                    Exchange(udp, Request(WRQ, fileName), ref server, ACK, 0);
                    int sent = 0;
                    ushort block = 1;
                    do
                    {
                        // When the data ends on a block boundary the loop still sends an empty
                        // last block, which tells the host the file is done; empty data gives only
                        // that empty block 1.
                        int length = Math.Min(BlockSize, data.Length - sent);
                        byte[] packet = Packet(DATA, block);
                        // Packet gives just the 4-byte header, so it is grown to hold the payload
                        // behind it.
                        Array.Resize(ref packet, 4 + length);
                        Array.Copy(data, sent, packet, 4, length);
                        Exchange(udp, packet, ref server, ACK, block);
                        sent += length;
                        block++;
                        Raise(po, sent, data.Length);
                        if (length < BlockSize)
                        {
                            return true;
                        }
                    }
                    while (true);
                }
            }
            catch (Exception e)
            {
                Logger.Write("TFTP put " + fileName + ": " + e.Message);
                return false;
            }
        }

        private static UdpClient Open(IPAddress host)
        {
            // Port 0 lets the system pick a local port, in the host's address family.
            UdpClient udp = new UdpClient(0, host.AddressFamily);
            // Each Receive then gives up after a second with a timed-out SocketException, which
            // Exchange turns into a resend.
            udp.Client.ReceiveTimeout = TimeoutMilliseconds;
            return udp;
        }

        /// <summary>
        /// Sends a packet until the answer of the given opcode and block comes back. The first
        /// answer fixes the server's transfer port; packets from other ports are ignored.
        /// </summary>
        private static byte[] Exchange(UdpClient udp, byte[] packet, ref IPEndPoint server, ushort opcode, ushort block)
        {
            // Until the first answer arrives, the server endpoint still names port 69, and replies
            // from any port of that host are taken.
            bool requesting = server.Port == Port;
            // Sends at most Retries + 1 = 6 times before giving up.
            for (int attempt = 0; attempt <= Retries; attempt++)
            {
                udp.Send(packet, packet.Length, server);
                // The deadline is per send, so a stream of ignored packets cannot keep one attempt
                // waiting past a second.
                DateTime deadline = DateTime.UtcNow.AddMilliseconds(TimeoutMilliseconds);
                while (DateTime.UtcNow < deadline)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] reply;
                    try
                    {
                        reply = udp.Receive(ref from);
                    }
                    catch (SocketException e) when (e.SocketErrorCode == SocketError.TimedOut)
                    {
                        break;
                    }
                    // Skips packets too short for a header, packets from another address and, once
                    // the transfer port is fixed, packets from another port.
                    if (reply.Length < 4 || !from.Address.Equals(server.Address) || (!requesting && from.Port != server.Port))
                    {
                        continue;
                    }
                    ushort code = Number(reply, 0);
                    if (code == ERROR)
                    {
                        // An error packet carries its code at offset 2 and a NUL-ended message
                        // from offset 4.
                        throw new IOException("TFTP error " + Number(reply, 2) + ": " + Encoding.ASCII.GetString(reply, 4, reply.Length - 4).TrimEnd('\0'));
                    }
                    // A repeated answer for an earlier block does not match and is skipped, and
                    // waiting goes on.
                    if (code == opcode && Number(reply, 2) == block)
                    {
                        server = from;
                        return reply;
                    }
                }
            }
            throw new TimeoutException("TFTP: no answer from " + server);
        }

        private static byte[] Request(ushort opcode, string fileName)
        {
            // The two leading NULs hold room for the opcode, so an RRQ for "a" gives 00 01 61 00,
            // then the bytes of octet and a final 00.
            return Encoding.ASCII.GetBytes("\0\0" + fileName + "\0octet\0").SetNumber(0, opcode);
        }

        private static byte[] Packet(ushort opcode, ushort block)
        {
            return new byte[4].SetNumber(0, opcode).SetNumber(2, block);
        }

        private static ushort Number(byte[] packet, int offset)
        {
            // Reads big-endian, so bytes 01 02 give 258.
            return (ushort)((packet[offset] << 8) | packet[offset + 1]);
        }

        private void Raise(object po, long transferred, long total)
        {
            // Because of the local copy, a handler removed after the null check is still called
            // this one time.
            OnTransferDelegate handler = OnTransfer;
            if (handler != null)
            {
                handler(po, transferred, total);
            }
        }
    }

    internal static class PacketExtensions
    {
        /// <summary>Writes a 16-bit number in network order.</summary>
        public static byte[] SetNumber(this byte[] packet, int offset, ushort value)
        {
            // Writes the high byte first, so 258 becomes 01 02; the array is returned so calls can
            // chain.
            packet[offset] = (byte)(value >> 8);
            packet[offset + 1] = (byte)value;
            return packet;
        }
    }
}
