public sealed class SocketPair {
    
    private System.Net.Sockets.UdpClient primaryClient;
    
    private System.Net.Sockets.UdpClient secondaryClient;
    
    private System.Net.IPEndPoint primaryEndPoint;
    
    private System.Net.IPEndPoint secondaryEndPoint;
    
    public SocketPair(System.Net.IPEndPoint primary, System.Net.IPEndPoint secondary) {
        ArgumentGuard.RequireNotNull(primary, StringTable.Get(995281583));
        ArgumentGuard.RequireNotNull(secondary, StringTable.Get(995281597));
        this.SetPrimaryClient(new System.Net.Sockets.UdpClient(primary));
        this.SetSecondaryClient(new System.Net.Sockets.UdpClient(secondary));
        this.SetPrimaryEndPoint(primary);
        this.SetSecondaryEndPoint(secondary);
    }
    
    public System.Net.Sockets.UdpClient PrimaryClient() {
        return this.primaryClient;
    }
    
    private void SetPrimaryClient(System.Net.Sockets.UdpClient client) {
        this.primaryClient = client;
    }
    
    public System.Net.Sockets.UdpClient SecondaryClient() {
        return this.secondaryClient;
    }
    
    private void SetSecondaryClient(System.Net.Sockets.UdpClient client) {
        this.secondaryClient = client;
    }
    
    public System.Net.IPEndPoint PrimaryEndPoint() {
        return this.primaryEndPoint;
    }
    
    private void SetPrimaryEndPoint(System.Net.IPEndPoint endPoint) {
        this.primaryEndPoint = endPoint;
    }
    
    public System.Net.IPEndPoint SecondaryEndPoint() {
        return this.secondaryEndPoint;
    }
    
    private void SetSecondaryEndPoint(System.Net.IPEndPoint endPoint) {
        this.secondaryEndPoint = endPoint;
    }
}
