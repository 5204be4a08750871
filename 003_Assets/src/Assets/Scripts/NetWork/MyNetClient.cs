/*
 * Runs one TCP connection driven by polling from the caller's thread. Open starts a non-blocking
 * connect, and each Dispatch first checks whether the connect has finished, then drains readable
 * bytes into a ring-like stream. It then cuts complete packets by header and hands each to
 * MyNetManager.FindControllerHandler synchronously, in arrival order. Close resets everything,
 * including the reconnect flag. Disconnect records an error step and sets m_bReConnect so the
 * manager can offer a reconnect.
 */
using System;
using System.Net;
using System.Net.Sockets;
using mypacket;

namespace MyNet
{
    /// <summary>
    /// TCP客户端: 非阻塞连接; 在主线程的Dispatch里收数据, 按包头切包, 交给MyNetManager.FindControllerHandler
    /// </summary>
    public class MyNetClient
    {
        public enum ERROR_STEP
        {
            ERROR_STEP_NONE,
            ERROR_STEP_CREATE_FAILED,
            ERROR_STEP_CONNECT_FAILED,
            ERROR_STEP_TIME_OUT,
            ERROR_STEP_SEND_FAILED,
            ERROR_STEP_RECEIVE_FAILED,
        }

        /// <summary>
        /// 0x20000 is 131072 bytes, the size of both the receive stream and the scratch buffer.
        /// </summary>
        private const int BUFFER_SIZE = 0x20000;

        public Socket ClientSocket;
        public bool m_bReConnect = false;
        /// <summary>
        /// Holds an ERROR_STEP value as an int and is reset to NONE by a successful Open.
        /// </summary>
        public int m_iErrorStep = (int)ERROR_STEP.ERROR_STEP_NONE;

        /// <summary>
        /// _bOpen means a socket exists and a connect was started; _bConnected means the connect
        /// completed, as detected in Dispatch.
        /// </summary>
        private bool _bOpen = false;
        private bool _bConnected = false;
        private ByteStream _recvStream = new ByteStream(BUFFER_SIZE);
        private byte[] _recvBuffer = new byte[BUFFER_SIZE];
        private byte[] _headerData = new byte[PacketBase.HEADER_SIZE];
        private PacketBase _header = new PacketBase();

        public bool p_IsConnected
        {
            get { return _bConnected; }
        }

        public bool Open(string ip, int port)
        {
            Close();
            try
            {
                IPAddress address;
                if (!IPAddress.TryParse(ip, out address))
                {
                    // A host name resolves to its first IPv4 address. If there is none, address is
                    // null, the next line throws, and the outer catch makes Open return false.
                    address = Array.Find(Dns.GetHostAddresses(ip), a => a.AddressFamily == AddressFamily.InterNetwork);
                }
                ClientSocket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                // Non-blocking, so Connect returns at once. WouldBlock and InProgress are the
                // expected results, and completion is checked in Dispatch.
                ClientSocket.Blocking = false;
                ClientSocket.NoDelay = true;
                try
                {
                    ClientSocket.Connect(address, port);
                }
                catch (SocketException e)
                {
                    if (e.SocketErrorCode != SocketError.WouldBlock && e.SocketErrorCode != SocketError.InProgress)
                    {
                        throw;
                    }
                }
            }
            catch (Exception e)
            {
                myDebug.LogError("连接失败 " + ip + ":" + port + " " + e.Message);
                Close();
                return false;
            }
            m_iErrorStep = (int)ERROR_STEP.ERROR_STEP_NONE;
            _bOpen = true;
            // True only means the connect was started; p_IsConnected stays false until Dispatch
            // sees the socket writable.
            return true;
        }

        public void Close()
        {
            if (ClientSocket != null)
            {
                ClientSocket.Close();
                ClientSocket = null;
            }
            _bOpen = false;
            _bConnected = false;
            // Close clears m_bReConnect, while Disconnect sets it.
            m_bReConnect = false;
            _recvStream.Reset();
        }

        //断线: 保留ClientSocket, 置m_bReConnect, 由MyNetManager弹出重连框
        public void Disconnect(int errorStep)
        {
            myDebug.Log("断开连接: " + (ERROR_STEP)errorStep);
            m_iErrorStep = errorStep;
            _bOpen = false;
            _bConnected = false;
            _recvStream.Reset();
            if (ClientSocket != null)
            {
                ClientSocket.Close();
                // The socket is closed but the reference is kept. m_bReConnect is set only when a
                // socket existed.
                m_bReConnect = true;
            }
        }

        public void Send(byte[] data)
        {
            if (!_bConnected)
            {
                // Data sent before the connect completes, or after a disconnect, is dropped
                // silently.
                return;
            }
            try
            {
                ClientSocket.Send(data);
            }
            catch (SocketException)
            {
                Disconnect((int)ERROR_STEP.ERROR_STEP_SEND_FAILED);
            }
        }

        public void Dispatch()
        {
            if (!_bOpen)
            {
                return;
            }
            bool lost = false;
            try
            {
                if (!_bConnected)
                {
                    // During a non-blocking connect, an error state means the connect failed, and
                    // writability means it succeeded.
                    if (ClientSocket.Poll(0, SelectMode.SelectError))
                    {
                        Disconnect((int)ERROR_STEP.ERROR_STEP_CONNECT_FAILED);
                        return;
                    }
                    if (!ClientSocket.Poll(0, SelectMode.SelectWrite))
                    {
                        return;
                    }
                    // Switches to blocking once connected. Receive is called only when Available
                    // is non-zero, so it returns without waiting.
                    ClientSocket.Blocking = true;
                    _bConnected = true;
                    mySingleton<MyNetManager>.Instance.p_bConnecting = false;
                }
                while (_recvStream.FreeSize > 0 && ClientSocket.Poll(0, SelectMode.SelectRead))
                {
                    // A readable socket with nothing available means the peer closed the
                    // connection, so the size is treated as 0. The read is capped at the stream's
                    // free space so Write cannot overflow.
                    int size = ClientSocket.Available == 0 ? 0 : ClientSocket.Receive(_recvBuffer, Math.Min(_recvBuffer.Length, _recvStream.FreeSize), SocketFlags.None);
                    if (size == 0)
                    {
                        lost = true;
                        break;
                    }
                    _recvStream.Write(_recvBuffer, size);
                }
            }
            catch (SocketException)
            {
                lost = true;
            }
            // Packets already buffered are dispatched even when the read failed, before
            // disconnecting. The _bOpen check stops the loop if a handler closed or disconnected
            // the client.
            while (_bOpen && _recvStream.Size >= PacketBase.HEADER_SIZE)
            {
                _recvStream.ReadOnly(_headerData, PacketBase.HEADER_SIZE);
                _header.Deserialize(_headerData);
                // body_size is taken as the whole packet length, header included, so a value below
                // HEADER_SIZE means a corrupt stream.
                if (_header.body_size < PacketBase.HEADER_SIZE)
                {
                    lost = true;
                    break;
                }
                if (_recvStream.Size < _header.body_size)
                {
                    // A partial packet stays buffered until a later Dispatch brings the rest.
                    break;
                }
                MyNetReceiveResult result = new MyNetReceiveResult();
                result.m_iType = _header.type;
                result.m_Data = _recvStream.Read(_header.body_size);
                MyNetManager.FindControllerHandler(result);
            }
            if (lost && _bOpen)
            {
                // The receive error is reported only after buffered packets have been handled, and
                // only if no handler already closed the client.
                Disconnect((int)ERROR_STEP.ERROR_STEP_RECEIVE_FAILED);
            }
        }
    }
}
