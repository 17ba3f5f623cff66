using System.ComponentModel;
using System.Net;
using System.Text;

/// <summary>
/// Data sent or received by a connection; handlers may cancel it.
/// </summary>
public sealed class Packet : CancelEventArgs
{
    private readonly string text;
    private readonly IPEndPoint endPoint;
    private readonly System.Exception error;

    public Packet(string text, IPEndPoint endPoint, System.Exception error)
    {
        this.text = text;
        this.endPoint = endPoint;
        this.error = error;
    }

    public Packet(byte[] data, IPEndPoint endPoint, System.Exception error)
        : this(data == null ? null : Encoding.UTF8.GetString(data), endPoint, error)
    {
    }

    public string GetText()
    {
        return this.text;
    }

    public IPEndPoint GetEndPoint()
    {
        return this.endPoint;
    }

    public System.Exception GetError()
    {
        return this.error;
    }

    public bool IsCancelled()
    {
        return this.Cancel;
    }
}
