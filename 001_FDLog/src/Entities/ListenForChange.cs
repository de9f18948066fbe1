/*
 * Defines the event data for a received UDP datagram and the fixed band order, 80m to 10m, that
 * the summary printout follows. It also defines a listener that binds a UdpClient to a port and
 * raises NewMessageReceived with each datagram's raw bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace FDLog.Entities
{
    public class UDPEventArgs : EventArgs
    {
        public byte[] data { get; set; }
        public UDPEventArgs(byte[] newData)
        {
            data = newData;
        }
    }
    public static class BandList
    {
        public static List<Hamradio.Enums.BandType> bandTypeList = new List<Hamradio.Enums.BandType> { Hamradio.Enums.BandType.b80m, Hamradio.Enums.BandType.b40m, Hamradio.Enums.BandType.b20m, Hamradio.Enums.BandType.b15m, Hamradio.Enums.BandType.b10m };
    }

    /// <summary>Used to receive messages from
    /// another device using an asynchronous method.
    /// </summary>
    public class UDP
    {
        public event EventHandler<UDPEventArgs> NewMessageReceived;

        // The port we are going to listen to.

        int m_port = 2237;

        /// <summary>
        /// Constructor which takes the port to listen too.
        /// </summary>
        /// 
        /// <param name="port">
        /// The port to connect to.
        /// </param>

        public UDP( int port )
        {
            // The port set here replaces the default 2237 and is used when receiveMessage opens
            // its client.
            m_port = port;
        }

        /// <summary>
        /// Asynchronously waits to receive data and sets it into a event.
        /// </summary>

        public async void receiveMessage()
        {
            //Next, we receive messages from anyone as long as it goes to our port.
            using ( UdpClient client = new UdpClient( m_port ) )
            {
                // Loops until the client throws, so the using block only disposes the socket on an
                // exception. Since the method is async void, the caller cannot await it or catch
                // that exception.
                while ( true )
                {
                    var result = await client.ReceiveAsync();
                    // Subscribers get the payload bytes only; the sender's endpoint in the result
                    // is not passed on.
                    NewMessageReceived?.Invoke( this, new UDPEventArgs( result.Buffer ) );
                }
            }
        }
    }
}
