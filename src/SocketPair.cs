public sealed class SocketPair {
    
    private System.Net.Sockets.UdpClient rtpClient;
    
    private System.Net.Sockets.UdpClient rtcpClient;
    
    private System.Net.IPEndPoint rtpEndPoint;
    
    private System.Net.IPEndPoint rtcpEndPoint;
    
    public SocketPair(System.Net.IPEndPoint primary, System.Net.IPEndPoint secondary) {
        ArgumentGuard.RequireNotNull(primary, StringTable.Get(995281583));
        ArgumentGuard.RequireNotNull(secondary, StringTable.Get(995281597));
        this.SetRtpClient(new System.Net.Sockets.UdpClient(primary));
        this.SetRtcpClient(new System.Net.Sockets.UdpClient(secondary));
        this.SetRtpEndPoint(primary);
        this.SetRtcpEndPoint(secondary);
    }
    
    public System.Net.Sockets.UdpClient RtpClient() {
        return this.rtpClient;
    }
    
    private void SetRtpClient(System.Net.Sockets.UdpClient client) {
        this.rtpClient = client;
    }
    
    public System.Net.Sockets.UdpClient RtcpClient() {
        return this.rtcpClient;
    }
    
    private void SetRtcpClient(System.Net.Sockets.UdpClient client) {
        this.rtcpClient = client;
    }
    
    public System.Net.IPEndPoint RtpEndPoint() {
        return this.rtpEndPoint;
    }
    
    private void SetRtpEndPoint(System.Net.IPEndPoint endPoint) {
        this.rtpEndPoint = endPoint;
    }
    
    public System.Net.IPEndPoint RtcpEndPoint() {
        return this.rtcpEndPoint;
    }
    
    private void SetRtcpEndPoint(System.Net.IPEndPoint endPoint) {
        this.rtcpEndPoint = endPoint;
    }
}
