using System;
using System.Net;
using System.Net.Sockets;

/// <summary>
/// A connection over a UDP socket bound to a local port.
/// </summary>
public sealed class UdpConnection : Connection
{
    private readonly Socket socket;
    private readonly byte[] buffer = new byte[65536];

    /// <summary>
    /// Throws SocketException when the port is taken.
    /// </summary>
    public UdpConnection(int port)
    {
        this.socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        try
        {
            this.socket.ExclusiveAddressUse = true;
            this.socket.Bind(new IPEndPoint(IPAddress.Any, port));
        }
        catch
        {
            this.socket.Close();
            throw;
        }
        this.BeginReceive();
    }

    public override IPEndPoint GetLocalEndPoint()
    {
        return (IPEndPoint)this.socket.LocalEndPoint;
    }

    public override IAsyncResult BeginTransmit(byte[] buffer, IPEndPoint endPoint, AsyncCallback callback, object asyncState)
    {
        return this.socket.BeginSendTo(buffer, 0, buffer.Length, SocketFlags.None, endPoint, callback, asyncState);
    }

    public override void EndTransmit(IAsyncResult ar)
    {
        this.socket.EndSendTo(ar);
    }

    public override bool IsReliable()
    {
        return false;
    }

    private void BeginReceive()
    {
        EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
        this.socket.BeginReceiveFrom(this.buffer, 0, this.buffer.Length, SocketFlags.None, ref remote, this.OnReceive, null);
    }

    private void OnReceive(IAsyncResult ar)
    {
        EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
        byte[] data = null;
        Exception error = null;
        try
        {
            int count = this.socket.EndReceiveFrom(ar, ref remote);
            data = new byte[count];
            Array.Copy(this.buffer, data, count);
        }
        catch (ObjectDisposedException)
        {
            return;
        }
        catch (SocketException ex)
        {
            // An ICMP unreachable from an earlier send ends the receive on some systems; keep listening.
            error = ex;
        }
        try
        {
            this.OnPacketReceived(data, (IPEndPoint)remote, error);
        }
        catch (Exception ex)
        {
            // A handler's failure drops this message only; it is raised like a failed receive.
            this.OnPacketReceived(null, (IPEndPoint)remote, ex);
        }
        this.BeginReceive();
    }
}
