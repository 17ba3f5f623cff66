public sealed class MediaDescription {
    
    private readonly ConnectionField connection;
    
    private readonly SdpFieldCollection entries = new SdpFieldCollection();
    
    internal MediaDescription(ConnectionField connection) {
        
        this.connection = connection;
    }
    
    public int GetPort() {
        MediaField mediaLine = ((MediaField)(this.GetEntries()[0]));
        return mediaLine.GetPort();
    }
    
    public int GetRtcpPort() {
        AttributeField[] rtcpLines = this.GetEntries().GetTypedByName(StringTable.Get(995286894));
        foreach (AttributeField line in rtcpLines) {
            RtcpAttribute rtcp = (line as RtcpAttribute);
            if ((rtcp != null)) {
                return rtcp.GetPort();
            }
        }
        return (this.GetPort() + 1);
    }
    
    public string GetAddress() {
        if ((this.connection != null)) {
            return this.connection.GetAddress().GetText();
        }
        SdpField[] found = this.GetEntries().GetByName(StringTable.Get(995287025));
        if (((found != null) 
                    && (0 < found.Length))) {
            return ((ConnectionField)(found[0])).GetAddress().GetText();
        }
        return null;
    }
    
    public MediaFormat[] GetFormats() {
        System.Collections.Generic.List<MediaFormat> formats = new System.Collections.Generic.List<MediaFormat>();
        MediaField mediaLine = ((MediaField)(this.GetEntries()[0]));
        int[] payloadTypes = mediaLine.GetPayloadTypes().ToArray();
        SdpField[] items = this.GetEntries().ToArray();
        foreach (int payloadType in payloadTypes) {
            string detail = null;
            foreach (SdpField item in items) {
                RtpMapAttribute rtpMap = (item as RtpMapAttribute);
                if (((rtpMap != null) 
                            && (((int)(rtpMap.GetFormat())) == payloadType))) {
                    detail = ((string)(rtpMap.GetFormat()));
                }
            }
            formats.Add(new MediaFormat(payloadType, detail));
        }
        return formats.ToArray();
    }
    
    public int[] GetPayloadTypes() {
        return MediaFormat.ToNumbers(this.GetFormats());
    }
    
    internal SdpFieldCollection GetEntries() {
        return this.entries;
    }
}
