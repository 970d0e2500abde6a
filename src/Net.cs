using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Thrift.Protocol;
using UnityEngine;

#region Net
/// <summary>
/// TCP client to the game server.
/// - Start connects and reads frames (ThriftCodec.DecodeTLV) on a thread of its own
/// - Each frame is posted to Logic as a ReceiverMessage and handled on the main thread
/// - SendMessage/SendChannelMessage write frames made by ThriftCodec.EncodeTLV
/// 
/// 网络连接，收到的消息交给Logic分发
/// </summary>
public class Net
{
    private object netObj = new object();
    private object sendObj = new object();
    private TcpClient tcpClient = null;
    private NetworkStream netStream = null;
    private bool isInitiativeDisconnection = false;

    /// <summary>
    /// Responses that close the net loading; Logic.Update clears it when one of them arrives.
    /// </summary>
    public Type[] expectRspMsgArr = null;

    #region Singleton realization

    private static Net instance = null;
    private Net()
    {
        Logic.Instance().Register<NetConnectExceptionMessage>(new NetConnectExceptionHandler());
        Logic.Instance().Register<NetDisconnectMessage>(new NetDisconnectHandler());
    }

    public static Net Instance()
    {
        if (instance == null)
        {
            instance = new Net();
        }
        return instance;
    }

    #endregion

    /// <summary>
    /// Set by the client before Shutdown: true when the client itself ends the connection.
    /// </summary>
    public bool IsInitiativeDisconnection
    {
        get { return isInitiativeDisconnection; }
        set { isInitiativeDisconnection = value; }
    }

    /// <summary>
    /// Connects on the receive thread, so the caller does not wait. A connection still open is
    /// dropped first without any message.
    /// </summary>
    /// <param name="ip">Address, or host name to resolve when isIP is false.</param>
    public void Start(string ip, int port, bool isIP)
    {
        TcpClient client = new TcpClient();
        lock (netObj)
        {
            CloseConnection();
            tcpClient = client;
            isInitiativeDisconnection = false;
        }

        Thread receiveThread = new Thread(delegate()
        {
            Receive(client, ip, port, isIP);
        });
        receiveThread.IsBackground = true;
        receiveThread.Start();
    }

    /// <summary>
    /// Closes the connection. The disconnection is posted as InitiativeDisconnectionMessage when
    /// IsInitiativeDisconnection is set, otherwise as NetDisconnectMessage.
    /// </summary>
    public void Shutdown()
    {
        lock (netObj)
        {
            if (tcpClient == null)
            {
                return;
            }
            CloseConnection();
        }

        if (isInitiativeDisconnection)
        {
            Logic.Instance().SendMessage(new InitiativeDisconnectionMessage());
        }
        else
        {
            Logic.Instance().SendMessage(new NetDisconnectMessage("Net Shutdown"));
        }
    }

    public void SendMessage(TBase msg)
    {
        byte[] bytes = null;
        ThriftCodec.EncodeTLV(msg, out bytes);

        NetworkStream stream = null;
        lock (netObj)
        {
            stream = netStream;
        }
        if (stream == null)
        {
            LogModule.LogException("Net not connected, message dropped: " + msg.GetType().Name, null);
            return;
        }

        try
        {
            lock (sendObj)
            {
                stream.Write(bytes, 0, bytes.Length);
                stream.Flush();
            }
        }
        catch (Exception ex)
        {
            // The receive thread sees the lost connection and reports it.
            Debug.Log("Net send error: " + ex.Message);
        }
    }

    /// <summary>
    /// Sends msg; when response types are given, the net loading is shown until one of them
    /// arrives (Logic.Update closes it). The frame carries the protocol type that ThriftCodec looks
    /// up for msg, which is the type given here.
    /// </summary>
    public void SendChannelMessage(TBase msg, int type, params Type[] expectRspMsgs)
    {
        if (expectRspMsgs != null && expectRspMsgs.Length > 0)
        {
            expectRspMsgArr = expectRspMsgs;
            CommonNotificationBeh.Instance().ShowNetLoading(expectRspMsgs);
        }
        SendMessage(msg);
    }

    /// <summary>
    /// Must be called inside lock (netObj).
    /// </summary>
    private void CloseConnection()
    {
        if (tcpClient != null)
        {
            tcpClient.Close();
        }
        tcpClient = null;
        netStream = null;
    }

    /// <summary>
    /// Closes the connection if client is still the current one, and tells whether it was.
    /// </summary>
    private bool CloseIfCurrent(TcpClient client)
    {
        lock (netObj)
        {
            if (tcpClient != client)
            {
                return false;
            }
            CloseConnection();
            return true;
        }
    }

    /// <summary>
    /// Runs on the receive thread. Nothing is posted for a connection that Start or Shutdown has
    /// already replaced or closed.
    /// </summary>
    private void Receive(TcpClient client, string ip, int port, bool isIP)
    {
        NetworkStream stream = null;
        try
        {
            if (isIP)
            {
                client.Connect(IPAddress.Parse(ip), port);
            }
            else
            {
                client.Connect(Dns.GetHostAddresses(ip), port);
            }
            stream = client.GetStream();
        }
        catch (Exception ex)
        {
            if (CloseIfCurrent(client))
            {
                Logic.Instance().SendMessage(new NetConnectExceptionMessage(ex.Message));
            }
            return;
        }

        lock (netObj)
        {
            if (tcpClient != client)
            {
                client.Close();
                return;
            }
            netStream = stream;
        }
        Debug.Log("Net connected: " + ip + ":" + port);

        try
        {
            while (true)
            {
                TBase tBase = null;
                int type = 0;
                ThriftCodec.DecodeTLV(stream, out tBase, out type);
                Logic.Instance().SendMessage(new ReceiverMessage(tBase));
            }
        }
        catch (Exception ex)
        {
            if (CloseIfCurrent(client))
            {
                Logic.Instance().SendMessage(new NetDisconnectMessage(ex.Message));
            }
        }
    }
}
#endregion
