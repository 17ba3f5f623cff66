public sealed class SessionDescription {
    
    private readonly SdpFieldCollection entries = new SdpFieldCollection();
    
    public SessionDescription(string text) {
        ArgumentGuard.RequireNotNull(text, StringTable.Get(995279182));
        string[] separators = new string[] {
                System.Environment.NewLine};
        System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>(text.Split(separators, System.StringSplitOptions.RemoveEmptyEntries));
        if (((lines == null) 
                    || (lines.Count == 0))) {
            throw new System.ArgumentException();
        }
        do {
            string line = lines[0].Trim();
            char[] delimiters = new char[] {
                    '='};
            string[] parts = line.Split(delimiters, 2, System.StringSplitOptions.RemoveEmptyEntries);
            if ((2 != parts.Length)) {
                throw new System.ArgumentException(string.Format(StringTable.Get(995279168), line));
            }
            string name = parts[0];
            if (string.IsNullOrEmpty(name)) {
                throw new System.ArgumentException(string.Format(StringTable.Get(995279168), line));
            }
            name = name.Trim();
            if ((1 != name.Length)) {
                throw new System.ArgumentException(string.Format(StringTable.Get(995279168), line));
            }
            string value = parts[1];
            if (string.IsNullOrEmpty(value)) {
                throw new System.ArgumentException(string.Format(StringTable.Get(995279168), line));
            }
            this.entries.Add(SdpField.Create(name, value));
            lines.RemoveAt(0);
        }
        while (lines.Count != 0);
    }
    
    public SessionDescription(System.Net.IPEndPoint endPoint) {
        ArgumentGuard.RequireNotNull(endPoint, StringTable.Get(995279204));
        this.GetEntries().Add(new SdpField(StringTable.Get(995279223), 0.ToString()));
        this.GetEntries().Add(new OriginField(((ConnectionAddress)(endPoint.Address))));
        this.GetEntries().Add(new SdpField(StringTable.Get(995278991), StringTable.Get(995278983)));
        this.GetEntries().Add(new ConnectionField(((ConnectionAddress)(endPoint.Address))));
        this.GetEntries().Add(new TimingField());
        this.GetEntries().Add(new MediaField(endPoint.Port, new MediaFormat[] {
                    MediaFormat.Pcmu,
                    MediaFormat.Pcma,
                    MediaFormat.TelephoneEvent}));
        this.GetEntries().Add(new RtpMapAttribute(MediaFormat.Pcmu));
        this.GetEntries().Add(new RtpMapAttribute(MediaFormat.Pcma));
        this.GetEntries().Add(new AttributeField(StringTable.Get(995278997)));
        this.GetEntries().Add(new RtpMapAttribute(MediaFormat.TelephoneEvent));
        this.GetEntries().Add(new AttributeField(StringTable.Get(995279012), StringTable.Get(995279035)));
    }
    
    public MediaDescription[] SplitSections() {
        System.Collections.Generic.List<MediaDescription> sections = new System.Collections.Generic.List<MediaDescription>();
        MediaDescription current = null;
        SdpField[] items = this.GetEntries().ToArray();
        foreach (SdpField entry in items) {
            if ((entry != null)) {
                if ((entry.GetName() == StringTable.Get(995286793))) {
                    if ((current != null)) {
                        sections.Add(current);
                    }
                    current = new MediaDescription(this.GetSessionConnection());
                    current.GetEntries().Add(entry);
                }
                else {
                    if ((current != null)) {
                        current.GetEntries().Add(entry);
                    }
                }
            }
        }
        if ((current != null)) {
            sections.Add(current);
        }
        return sections.ToArray();
    }
    
    public SdpFieldCollection GetEntries() {
        return this.entries;
    }
    
    public override string ToString() {
        string text = string.Empty;
        foreach (SdpField entry in this.entries) {
            if ((entry != null)) {
                if (!string.IsNullOrEmpty(text)) {
                    text = (text + System.Environment.NewLine);
                }
                text = (text + entry.ToString());
            }
        }
        return (text + System.Environment.NewLine);
    }
    
    private ConnectionField GetSessionConnection() {
        if (((uint)(this.GetEntries().IndexOfName(StringTable.Get(995287025))) < (uint)this.GetEntries().IndexOfName(StringTable.Get(995286793)))) {
            SdpField[] found = this.GetEntries().GetByName(StringTable.Get(995287025));
            if (((found != null) 
                        && (0 < found.Length))) {
                return ((ConnectionField)(found[0]));
            }
        }
        return null;
    }
}
