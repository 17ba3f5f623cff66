public sealed class SipContact {
    
    private readonly Sip.SipUri uri;
    
    private readonly string displayName;
    
    public SipContact(Sip.SipUri uri) : 
            this(uri, null) {
    }
    
    public SipContact(Sip.SipUri uri, string displayName) {
        this.uri = uri;
        this.displayName = displayName;
    }
    
    public string DisplayName() {
        return this.displayName;
    }
    
    public Sip.SipUri Uri() {
        return this.uri;
    }
    
    public override string ToString() {
        string text = (this.DisplayName() ?? string.Empty);
        if (!string.IsNullOrEmpty(text)) {
            text = (text + StringTable.Get(995268062));
        }
        return (((text + StringTable.Get(995280610)) 
                    + (this.Uri().ToString() + StringTable.Get(995280634))));
    }
    
    public SipContact Copy() {
        return new SipContact(this.Uri().Clone(), this.DisplayName());
    }
}
