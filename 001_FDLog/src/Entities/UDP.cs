/*
 * Listens for UDP datagrams on a chosen local port and hands each payload to NewMessageReceived
 * subscribers in a UDPEventArgs. BandList holds a shared static list of band values.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Hamradio.Enums;

namespace FDLog.Entities
{
    public class UDPEventArgs : EventArgs
    {
        public byte[] data { get; set; }

        public UDPEventArgs(Byte[] newData)
        {
            data = newData;
        }
    }


    public static class BandList
    {
        public static List<BandType> bandTypeList = new List<BandType>
            {
                BandType.Band160,
                BandType.Band80,
                BandType.Band40,
                BandType.Band20,
                BandType.Band10
            };
    }



    public class UDP
    {
        public event EventHandler<UDPEventArgs> NewMessageReceived;

        UdpClient Client = null;
        /// <summary>
        /// The constructor always overwrites this default.
        /// </summary>
        private int m_port = 2237;

        public UDP(int port)
        {
            m_port = port;
        }
        /// <summary>
        /// Binds a UdpClient to m_port and loops with no end, awaiting one datagram at a time. Each
        /// buffer is passed on in received order.
        /// </summary>
        public async void receiveMessage()
        {
            using (Client = new UdpClient(m_port))
            {
                while (true)
                {
                    var result = await Client.ReceiveAsync();
                    this.NewMessageReceived(this, new UDPEventArgs(result.Buffer));
                }
            }
        }
    }
}
