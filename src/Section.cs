public sealed class Section {
    
    private readonly ResourceEntry connection;
    
    private readonly EntryCollection entries = new EntryCollection();
    
    internal Section(ResourceEntry connection) {
        
        this.connection = connection;
    }
    
    public int FirstValue() {
        ParsedRecord mediaLine = ((ParsedRecord)(this.GetEntries()[0]));
        return mediaLine.Code();
    }
    
    public int FindNextValue() {
        ItemSpec[] rtcpLines = this.GetEntries().GetTypedByName(StringTable.Get(995286894));
        foreach (ItemSpec line in rtcpLines) {
            QuantityItemSpec rtcp = (line as QuantityItemSpec);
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
        Attribute[] found = this.GetEntries().GetByName(StringTable.Get(995287025));
        if (((found != null) 
                    && (0 < found.Length))) {
            return ((ResourceEntry)(found[0])).Target().GetText();
        }
        return null;
    }
    
    public MediaFormat[] BuildIdentities() {
        System.Collections.Generic.List<MediaFormat> formats = new System.Collections.Generic.List<MediaFormat>();
        ParsedRecord mediaLine = ((ParsedRecord)(this.GetEntries()[0]));
        int[] payloadTypes = mediaLine.Values().ToArray();
        Attribute[] items = this.GetEntries().ToArray();
        foreach (int payloadType in payloadTypes) {
            string detail = null;
            foreach (Attribute item in items) {
                PositionedEntry rtpMap = (item as PositionedEntry);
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
    
    internal EntryCollection GetEntries() {
        return this.entries;
    }
}
