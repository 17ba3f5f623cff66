using System;
using System.Threading;

internal static class Program
{
    /// <summary>
    /// SipPeer.exe port [rtp=echo] number=rule ... (see SipPeer for the rules). Prints each request
    /// it receives.
    /// </summary>
    private static void Main(string[] args)
    {
        string[] rules = new string[args.Length - 1];
        Array.Copy(args, 1, rules, 0, rules.Length);
        SipPeer peer = new SipPeer(int.Parse(args[0]), rules);
        peer.Logged += Console.WriteLine;
        Console.WriteLine("SIP peer on 127.0.0.1:" + peer.GetPort());
        Thread.Sleep(Timeout.Infinite);
    }
}
