public sealed class Section {
    
    private readonly ResourceEntry connection;
    
    private readonly EntryCollection entries = new EntryCollection();
    
    internal Section(ResourceEntry connection) {
        
        this.connection = connection;
    }
    
    public int FirstValue() {
        ParsedRecord record = ((ParsedRecord)(this.GetEntries()[0]));
        return record.Code();
    }
    
    public int FindNextValue() {
        ItemSpec[] specs = this.GetEntries().GetTypedByName(StringTable.Get(995286894));
        foreach (ItemSpec spec in specs) {
            QuantityItemSpec quantitySpec = (spec as QuantityItemSpec);
            if ((quantitySpec != null)) {
                return quantitySpec.GetQuantity();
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
        System.Collections.Generic.List<MediaFormat> identities = new System.Collections.Generic.List<MediaFormat>();
        ParsedRecord record = ((ParsedRecord)(this.GetEntries()[0]));
        int[] numbers = record.Values().ToArray();
        Attribute[] items = this.GetEntries().ToArray();
        foreach (int number in numbers) {
            string detail = null;
            foreach (Attribute item in items) {
                PositionedEntry positioned = (item as PositionedEntry);
                if (((positioned != null) 
                            && (((int)(positioned.Detail())) == number))) {
                    detail = ((string)(positioned.Detail()));
                }
            }
            identities.Add(new MediaFormat(number, detail));
        }
        return identities.ToArray();
    }
    
    public int[] GetIdentityValues() {
        return MediaFormat.ToNumbers(this.BuildIdentities());
    }
    
    internal EntryCollection GetEntries() {
        return this.entries;
    }
}
