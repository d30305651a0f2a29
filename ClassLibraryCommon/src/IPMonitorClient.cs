/*
 * Asks a server over UDP for an address and port. connectServer binds a socket on local port
 * 10002, starts a background listener on it, and sends a one-byte query up to five times, 500 ms
 * apart, until the listener reports a valid reply. The listener checks the reply's leading byte
 * and XOR checksum, then decodes fixed-width IP and port fields into clientIP and clientPort.
 * Afterwards the socket is closed and the thread aborted. getIP and getPort return the decoded
 * values only if a reply was accepted, and "" or 0 otherwise.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;

namespace ClassLibraryCommon
{
    public class IPMonitorClient
    {
        public const int ServerPort = 10001;
        public const int ClientPort = 10002;
        public const byte MaxRetry = 5;

        /// <summary>
        /// A reply is laid out as 1 MSG byte, 15 IP bytes, 5 port bytes and 1 checksum byte, 22
        /// bytes in total.
        /// </summary>
        public const byte QueryInfo = 110;
        public const byte MSG = 7;
        public const byte IPLength = 15;
        public const byte PortLength = 5;

        private string clientIP;
        private int clientPort;

        /// <summary>
        /// Both fields end up pointing at the same socket bound to ClientPort, which sends the
        /// query and receives the reply. Being static, they are shared by every instance.
        /// </summary>
        private static UdpClient UDPSend;
        private static UdpClient UDPListen;

        /// <summary>
        /// isGetMSG is set by the listener thread and polled by the send loop. isRun keeps the
        /// listener looping until a reply is accepted or an error occurs.
        /// </summary>
        private bool isGetMSG;
        private bool isRun = true;     

        public IPMonitorClient()
        {
        }
        /// <summary>
        /// 连接服务器
        /// </summary>
        /// <param name="serverIP">服务器ip</param>
        /// <param name="port">服务器端口</param>
        public void connectServer(IPAddress serverIP, int port)
        {
            byte[] sendBuf = new byte[1];
            sendBuf[0] = QueryInfo;
            isGetMSG = false;
            isRun = true;

            // If port 10002 is already bound, this constructor throws, and the exception is not
            // caught here.
            UDPListen = new UdpClient(ClientPort);
            UDPSend = UDPListen;

            //创建线程监听服务器消息
            Thread serverListenThread = new Thread(new ThreadStart(startListen));
            serverListenThread.IsBackground = true;
            serverListenThread.Start();

            IPEndPoint serverAddress = new IPEndPoint(serverIP, port);

            // The loop exits early once the listener sets isGetMSG. Send errors are swallowed, and
            // the sleep sits in finally, so each attempt still waits, giving at most about 2.5
            // seconds.
            for (int times = 0; times < MaxRetry && !isGetMSG; times++)
            {
                try
                {   //向服务器发送请求
                    UDPSend.Send(sendBuf, sendBuf.Length, serverAddress);
                }               
                catch
                {
                }
                finally
                {
                    Thread.Sleep(500);
                }
            }

            //终止服务器监听线程
            try
            {
                // Closing the shared socket makes a blocked Receive throw, and the listener's
                // catch ends its loop. Any exception from Close or Abort is ignored.
                UDPSend.Close();
                serverListenThread.Abort();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 连接服务器
        /// </summary>
        /// <param name="hostName">服务器主机名</param>
        /// <param name="port">服务器端口</param>
        public void connectServer(string hostName, int port)
        {
            // This works like the IPAddress overload, except that UdpClient.Send resolves hostName
            // itself on each attempt.
            byte[] sendBuf = new byte[1];
            sendBuf[0] = QueryInfo;
            isGetMSG = false;
            isRun = true;

            UDPListen = new UdpClient(ClientPort);
            UDPSend = UDPListen;


            //创建线程监听服务器消息
            Thread serverListenThread = new Thread(new ThreadStart(startListen));
            serverListenThread.IsBackground = true;
            serverListenThread.Start();

            for (int times = 0; times < MaxRetry && !isGetMSG; times++)
            {
                try
                {   //向服务器发送请求
                    UDPSend.Send(sendBuf, sendBuf.Length, hostName, port);
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(500);
                }
            }

            //终止服务器监听线程
            try
            {
                UDPSend.Close();
                serverListenThread.Abort();
            }
            catch
            {
            }
        }


        private void startListen()
        {
            // Receive fills this with the sender's endpoint. The sender is not checked, so any
            // datagram arriving on the port is considered.
            IPEndPoint port = new IPEndPoint(IPAddress.Any, 0);
            while (isRun)
            {
                try
                {
                    byte[] recvBuf = UDPListen.Receive(ref port);
                    if (recvBuf[0] == MSG)
                    {
                        //校验
                        byte tempChar = MSG;
                        // The checksum starts from MSG and XORs bytes 1 through Length-2; for a
                        // 22-byte reply that is exactly the IP and port fields. It is then
                        // compared with byte 21, e.g. data bytes XORing to 0x30 need 7 ^ 0x30 =
                        // 0x37. A reply shorter than 22 bytes throws on the index, which stops
                        // listening.
                        for (int i = 1; i < recvBuf.Length - 1; i++)
                        {
                            tempChar ^= recvBuf[i];
                        }
                        if (tempChar == recvBuf[1 + IPLength + PortLength])
                        {

                            byte[] tempBytesIP=new byte[IPLength];
                            byte[] tempBytesPort=new byte[PortLength];

                            for (int i = 1; i < 1 + IPLength; i++)
                            {
                                tempBytesIP[i - 1] = recvBuf[i];
                            }
                            for (int i = 1 + IPLength; i < 1 + IPLength + PortLength; i++)
                            {
                                tempBytesPort[i - 1 - IPLength] = recvBuf[i];
                            }
                            
                            clientIP = pickUsefulStr(tempBytesIP,IPLength);
                            // A port field that is not numeric makes int.Parse throw. The catch
                            // then stops the listener with isGetMSG still false.
                            clientPort = int.Parse(pickUsefulStr(tempBytesPort, PortLength));


                            isRun = false;
                            isGetMSG = true;                            
                        }
                    }
                }
                catch
                {
                    // Any exception, including the one raised when connectServer closes the
                    // socket, ends the listener loop.
                    isRun = false;
                }
            }
        }
        /// <summary>
        /// 获取IP地址
        /// </summary>
        public string getIP()
        {
            if (isGetMSG)
                return clientIP;
            else
                return "";
        }
        /// <summary>
        /// 获取端口
        /// </summary>
        public int getPort()
        {
            if (isGetMSG)
                return clientPort;
            else
                return 0;
        }

        /// <summary>
        /// Decodes the bytes before the first zero as UTF-8; e.g. a port field "8080" followed by a
        /// zero yields 4 bytes. A field with no zero uses all strLength bytes. A zero in the first
        /// byte also gives length 0, which is then reset to the full field.
        /// </summary>
        private string pickUsefulStr(byte[] tempBytes,int strLength){
            int length=0;
            for(int i=0;i<strLength;i++){
                if(tempBytes[i]==0){
                    length=i;
                    break;
                }
            }
            if(length==0){
                length=strLength;
            }
            byte[] tempBytesUseful=new byte[length];
            for(int i=0;i<length;i++){
                tempBytesUseful[i]=tempBytes[i];
            }

              return Encoding.UTF8.GetString(tempBytesUseful); 
        }

    }
}
