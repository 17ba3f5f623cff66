public sealed class MediaDescription {
    
    private readonly ConnectionField connection;
    
    private readonly SdpFieldCollection entries = new SdpFieldCollection();
    
    internal MediaDescription(ConnectionField connection) {
        
        this.connection = connection;
    }
    
    public int FirstValue() {
        MediaField mediaLine = ((MediaField)(this.GetEntries()[0]));
        return mediaLine.Code();
    }
    
    public int FindNextValue() {
        AttributeField[] rtcpLines = this.GetEntries().GetTypedByName(StringTable.Get(995286894));
        foreach (AttributeField line in rtcpLines) {
            RtcpAttribute rtcp = (line as RtcpAttribute);
            if ((rtcp != null)) {
                return rtcp.GetQuantity();
            }
        }
        return (this.FirstValue() + 1);
    }
    
    public string GetAddress() {
        if ((this.connection != null)) {
            return this.connection.Target().GetText();
        }
        SdpField[] found = this.GetEntries().GetByName(StringTable.Get(995287025));
        if (((found != null) 
                    && (0 < found.Length))) {
            return ((ConnectionField)(found[0])).Target().GetText();
        }
        return null;
    }
    
    public MediaFormat[] BuildIdentities() {
        System.Collections.Generic.List<MediaFormat> formats = new System.Collections.Generic.List<MediaFormat>();
        MediaField mediaLine = ((MediaField)(this.GetEntries()[0]));
        int[] payloadTypes = mediaLine.Values().ToArray();
        SdpField[] items = this.GetEntries().ToArray();
        foreach (int payloadType in payloadTypes) {
            string detail = null;
            foreach (SdpField item in items) {
                RtpMapAttribute rtpMap = (item as RtpMapAttribute);
                if (((rtpMap != null) 
                            && (((int)(rtpMap.Detail())) == payloadType))) {
                    detail = ((string)(rtpMap.Detail()));
                }
            }
            formats.Add(new MediaFormat(payloadType, detail));
        }
        return formats.ToArray();
    }
    
    public int[] GetIdentityValues() {
        return MediaFormat.ToNumbers(this.BuildIdentities());
    }
    
    internal SdpFieldCollection GetEntries() {
        return this.entries;
    }
}
