using System;
using System.Net;
using System.Net.Sockets;

/// <summary>
/// A network address of a session description: network type, address type and address.
/// </summary>
public sealed class ConnectionAddress
{
    private readonly string networkType;
    private readonly string addressType;
    private readonly string address;

    public ConnectionAddress(string networkType, string addressType, string address)
    {
        this.networkType = networkType;
        this.addressType = addressType;
        this.address = address;
    }

    public static explicit operator ConnectionAddress(IPAddress address)
    {
        return new ConnectionAddress("IN", address.AddressFamily == AddressFamily.InterNetworkV6 ? "IP6" : "IP4", address.ToString());
    }

    /// <summary>
    /// Reads "network-type address-type address".
    /// </summary>
    internal static ConnectionAddress Parse(string text)
    {
        string[] terms = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (terms.Length != 3)
            throw new ArgumentException(text);
        return new ConnectionAddress(terms[0], terms[1], terms[2]);
    }

    /// <summary>
    /// The address alone.
    /// </summary>
    public string GetText()
    {
        return this.address;
    }

    public override string ToString()
    {
        return this.networkType + " " + this.addressType + " " + this.address;
    }
}
