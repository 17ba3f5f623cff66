public static class SocketFactory {
    
    private static System.Net.IPAddress localAddress = null;
    
    private static int nextPort = 10000;
    
    public static SocketPair Create() {
        return SocketFactory.Create(GetLocalAddress());
    }
    
    public static SocketPair Create(System.Net.IPAddress address) {
        ArgumentGuard.RequireNotNull(address, StringTable.Get(995279716));
        if (((SocketFactory.nextPort % 2) 
                    != 0)) {
            SocketFactory.nextPort++;
        }
        if ((65535 <= SocketFactory.nextPort)) {
            SocketFactory.nextPort = 10000;
        }
        for (int port = SocketFactory.nextPort; (port < 65535); port = (port + 2)) {
            try {
                System.Net.IPEndPoint primary = new System.Net.IPEndPoint(address, port);
                System.Net.IPEndPoint secondary = new System.Net.IPEndPoint(address, (port + 1));
                SocketFactory.nextPort = (port + 2);
                return new SocketPair(primary, secondary);
            }
            catch {
                continue;
            }
        }
        throw new System.Net.Sockets.SocketException(10048);
    }
    
    private static System.Net.IPAddress GetLocalAddress() {
        if ((null != SocketFactory.localAddress)) {
            return SocketFactory.localAddress;
        }
        try {
            System.Net.IPAddress[] addresses = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
            if (((null != addresses) 
                        && (0 < addresses.Length))) {
                SocketFactory.localAddress = addresses[0];
                return SocketFactory.localAddress;
            }
        }
        catch (System.Exception) {
        }
        SocketFactory.localAddress = System.Net.IPAddress.Parse(StringTable.Get(995281608));
        return SocketFactory.localAddress;
    }
}
