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

public sealed class ConfigFile {
    
    private readonly EntryCollection entries = new EntryCollection();
    
    public ConfigFile(string text) {
        ArgumentGuard.RequireNotNull(text, StringTable.Get(995279182));
        string source = text;
        string[] separators = new string[] {
                System.Environment.NewLine};
        System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>(source.Split(separators, System.StringSplitOptions.RemoveEmptyEntries));
        if (((lines == null) 
                    || (lines.Count == 0))) {
            throw new System.ArgumentException();
        }
        do {
            string line = lines[0].Trim();
            string current = line;
            char[] delimiters = new char[] {
                    '='};
            string[] parts = current.Split(delimiters, 2, System.StringSplitOptions.RemoveEmptyEntries);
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
            this.entries.Add(Attribute.Create(name, value));
            lines.RemoveAt(0);
        }
        while (lines.Count != 0);
    }
    
    public ConfigFile(System.Net.IPEndPoint endPoint) {
        ArgumentGuard.RequireNotNull(endPoint, StringTable.Get(995279204));
        this.GetEntries().Add(new Attribute(StringTable.Get(995279223), 0.ToString()));
        this.GetEntries().Add(new OriginField(((Dimensions)(endPoint.Address))));
        this.GetEntries().Add(new Attribute(StringTable.Get(995278991), StringTable.Get(995278983)));
        this.GetEntries().Add(new ResourceEntry(((Dimensions)(endPoint.Address))));
        this.GetEntries().Add(new TimingField());
        this.GetEntries().Add(new ParsedRecord(endPoint.Port, new MediaFormat[] {
                    MediaFormat.Pcmu,
                    MediaFormat.Pcma,
                    MediaFormat.TelephoneEvent}));
        this.GetEntries().Add(new PositionedEntry(MediaFormat.Pcmu));
        this.GetEntries().Add(new PositionedEntry(MediaFormat.Pcma));
        this.GetEntries().Add(new ItemSpec(StringTable.Get(995278997)));
        this.GetEntries().Add(new PositionedEntry(MediaFormat.TelephoneEvent));
        this.GetEntries().Add(new ItemSpec(StringTable.Get(995279012), StringTable.Get(995279035)));
    }
    
    public Section[] SplitSections() {
        System.Collections.Generic.List<Section> sections = new System.Collections.Generic.List<Section>();
        Section current = null;
        Attribute[] items = this.GetEntries().ToArray();
        foreach (Attribute item in items) {
            Attribute entry = item;
            if ((entry != null)) {
                if ((entry.GetName() == StringTable.Get(995286793))) {
                    if ((current != null)) {
                        sections.Add(current);
                    }
                    current = new Section(this.GetSessionConnection());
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
    
    public EntryCollection GetEntries() {
        return this.entries;
    }
    
    public override string ToString() {
        string text = string.Empty;
        foreach (Attribute item in this.entries) {
            Attribute entry = item;
            if ((entry != null)) {
                if (!string.IsNullOrEmpty(text)) {
                    text = (text + System.Environment.NewLine);
                }
                text = (text + entry.ToString());
            }
        }
        return (text + System.Environment.NewLine);
    }
    
    private ResourceEntry GetSessionConnection() {
        if (((uint)(this.GetEntries().IndexOfName(StringTable.Get(995287025))) < (uint)this.GetEntries().IndexOfName(StringTable.Get(995286793)))) {
            Attribute[] found = this.GetEntries().GetByName(StringTable.Get(995287025));
            if (((found != null) 
                        && (0 < found.Length))) {
                return ((ResourceEntry)(found[0]));
            }
        }
        return null;
    }
}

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

public sealed class UdpChannel : MediaChannelBase {
    
    private System.EventHandler<KeyPressedEventArgs> dataReceived;
    
    private System.Net.IPEndPoint remoteEndPoint;
    
    private System.Net.Sockets.UdpClient client;
    
    private WorkResult sender;
    
    private int primingCount;
    
    private System.Threading.Timer timer;
    
    private DtmfEvent lastDtmf;
    
    private int lastDtmfDuration;
    
    private readonly System.Collections.Generic.Queue<RtpPacket> receivedPackets = new System.Collections.Generic.Queue<RtpPacket>();
    
    private readonly RtpCodec codec = new RtpCodec();
    
    private int payloadType = MediaFormat.Pcmu.GetNumber();
    
    public UdpChannel(DispatchQueue queue, SocketPair sockets) {
        ArgumentGuard.RequireNotNull(queue, StringTable.Get(995268183));
        ArgumentGuard.RequireNotNull(sockets, StringTable.Get(995279204));
        ArgumentGuard.RequireNotNull(sockets.PrimaryClient(), StringTable.Get(995281624));
        this.source = new WorkItem(queue, queue.GetSampleRate(), queue.GetChannelCount(), queue.GetBitsPerSample(), new System.Action<AudioBuffer>(this.ReadAudio));
        this.sender = new WorkResult(queue, queue.GetSampleRate(), queue.GetChannelCount(), queue.GetBitsPerSample(), new System.Action<AudioBuffer>(this.WriteAudio));
        this.client = sockets.PrimaryClient();
        byte[] input = new byte[4];
        byte[] inValue = input;
        byte[] output = new byte[4];
        byte[] outValue = output;
        if ((System.Environment.OSVersion.Platform == System.PlatformID.Win32NT)) {
            this.client.Client.IOControl(-1744830452, inValue, outValue);
        }
        this.client.BeginReceive(new System.AsyncCallback(this.OnReceive), null);
    }
    
    public void Connect(System.Net.IPEndPoint endPoint) {
        ArgumentGuard.RequireNotNull(endPoint, StringTable.Get(995279204));
        this.remoteEndPoint = endPoint;
        this.timer = new System.Threading.Timer(new System.Threading.TimerCallback(this.OnTimer), this, 20, -1);
    }
    
    public void SelectCodec(int[] numbers) {
        foreach (int number in numbers) {
            if (((number == MediaFormat.Pcmu.GetNumber()) 
                        || (number == MediaFormat.Pcma.GetNumber()))) {
                this.payloadType = number;
                return;
            }
        }
        return;
    }
    
    public WorkItem Outbound() {
        return ((WorkItem)(this.source));
    }
    
    public WorkResult SecondarySender() {
        return this.sender;
    }
    
    public void AddDataReceivedHandler(System.EventHandler<KeyPressedEventArgs> handler) {
        System.EventHandler<KeyPressedEventArgs> current = this.dataReceived;
        System.EventHandler<KeyPressedEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<KeyPressedEventArgs> combined = ((System.EventHandler<KeyPressedEventArgs>)(System.Delegate.Combine(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.dataReceived, combined, previous);
        }
        while ((current != previous));
    }
    
    public void RemoveDataReceivedHandler(System.EventHandler<KeyPressedEventArgs> handler) {
        System.EventHandler<KeyPressedEventArgs> current = this.dataReceived;
        System.EventHandler<KeyPressedEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<KeyPressedEventArgs> remaining = ((System.EventHandler<KeyPressedEventArgs>)(System.Delegate.Remove(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.dataReceived, remaining, previous);
        }
        while ((current != previous));
    }
    
    protected void OnDataReceived(KeyPressedEventArgs args) {
        EventRaiser2.RaiseEvent(this.dataReceived, this, args);
    }
    
    protected override void ReleaseResources() {
        base.ReleaseResources();
        System.Threading.Timer oldTimer = System.Threading.Interlocked.Exchange(ref this.timer, null);
        if ((null != oldTimer)) {
            oldTimer.Dispose();
        }
        WorkResult oldSender = System.Threading.Interlocked.Exchange(ref this.sender, null);
        if ((null != oldSender)) {
            oldSender.Dispose();
        }
        System.Net.Sockets.UdpClient oldClient = System.Threading.Interlocked.Exchange(ref this.client, null);
        if ((null != oldClient)) {
            oldClient.Close();
        }
    }
    
    private void OnTimer(object state) {
        UdpChannel channel = (state as UdpChannel);
        if ((null == channel)) {
            return;
        }
        if ((5 <= channel.primingCount)) {
            return;
        }
        channel.primingCount++;
        System.Net.IPEndPoint target = channel.remoteEndPoint;
        if ((null == target)) {
            return;
        }
        try {
            byte[] silence = new byte[160];
            for (int index = 0; (index < 160); index++) {
                silence[index] = 255;
            }
            RtpPacket packet = channel.codec.BuildPacket(silence, ((uint)(channel.payloadType)));
            byte[] data = packet.ToBytes();
            System.Net.Sockets.UdpClient udpClient = channel.client;
            if ((null == udpClient)) {
                return;
            }
            udpClient.Send(data, data.Length, channel.remoteEndPoint);
            System.Threading.Timer channelTimer = channel.timer;
            if ((null != channelTimer)) {
                channelTimer.Change(20, -1);
            }
        }
        catch {
        }
    }
    
    private void OnReceive(System.IAsyncResult result) {
        try {
            System.Net.Sockets.UdpClient udpClient = null;
            if ((null != result)) {
                System.Net.IPEndPoint from = null;
                byte[] data = null;
                udpClient = this.client;
                if ((null == udpClient)) {
                    return;
                }
                if (((null != udpClient.Client) 
                            && (System.IntPtr.Zero != udpClient.Client.Handle))) {
                    data = udpClient.EndReceive(result, ref from);
                }
                if ((((((null != data) 
                                && (12 <= data.Length)) 
                                && (null != from)) 
                                && (null != this.remoteEndPoint)) 
                                && (from.Port == this.remoteEndPoint.Port))) {
                    RtpPacket packet = this.codec.ParsePacket(data);
                    if ((null != packet)) {
                        int type = ((int)(packet.GetPayloadType()));
                        if (((type == MediaFormat.Pcmu.GetNumber()) 
                                    || (type == MediaFormat.Pcma.GetNumber()))) {
                            while ((10 <= this.receivedPackets.Count)) {
                                this.receivedPackets.Dequeue();
                            }
                            this.receivedPackets.Enqueue(packet);
                        }
                        else if ((type == MediaFormat.TelephoneEvent.GetNumber())) {
                            this.HandleDtmfPacket(packet);
                        }
                    }
                }
            }
            udpClient = this.client;
            if ((((null != udpClient) 
                        && (null != udpClient.Client)) 
                        && (System.IntPtr.Zero != udpClient.Client.Handle))) {
                udpClient.BeginReceive(new System.AsyncCallback(this.OnReceive), null);
            }
        }
        catch {
        }
    }
    
    private void ReadAudio(AudioBuffer buffer) {
        if ((0 >= this.receivedPackets.Count)) {
            buffer.SetLength(0);
            return;
        }
        RtpPacket packet = this.receivedPackets.Dequeue();
        if ((null != packet)) {
            buffer.SetLength(((int)(packet.GetPayloadType()) == MediaFormat.Pcma.GetNumber()) ? AudioConverter.ConvertAlaw(packet.GetPayload(), buffer.GetData()) : AudioConverter.ConvertUlaw(packet.GetPayload(), buffer.GetData()));
        }
    }
    
    private void WriteAudio(AudioBuffer buffer) {
        if ((0 >= buffer.GetLength())) {
            return;
        }
        this.primingCount = 5;
        System.Net.IPEndPoint target = this.remoteEndPoint;
        if ((null == target)) {
            return;
        }
        RtpCodec rtpCodec = this.codec;
        if ((null == rtpCodec)) {
            return;
        }
        System.Net.Sockets.UdpClient udpClient = this.client;
        if ((null == udpClient)) {
            return;
        }
        byte[] encoded = null;
        RtpPacket packet = null;
        if ((this.payloadType == MediaFormat.Pcma.GetNumber())) {
            encoded = AudioConverter.ConvertAlaw(buffer.GetData());
            packet = rtpCodec.BuildPacket(encoded, ((uint)(MediaFormat.Pcma.GetNumber())));
        }
        else {
            encoded = AudioConverter.ConvertUlaw(buffer.GetData());
            packet = rtpCodec.BuildPacket(encoded, ((uint)(MediaFormat.Pcmu.GetNumber())));
        }
        if ((null != packet)) {
            byte[] data = packet.ToBytes();
            udpClient.Send(data, data.Length, target);
        }
    }
    
    private void HandleDtmfPacket(RtpPacket packet) {
        if ((null == packet)) {
            return;
        }
        RtpCodec rtpCodec = this.codec;
        if ((null == rtpCodec)) {
            return;
        }
        DtmfEvent dtmf = rtpCodec.ParseDtmf(packet);
        if ((null == dtmf)) {
            return;
        }
        if (((null != this.lastDtmf) 
                    && ((this.lastDtmf.GetDigit() == dtmf.GetDigit()) 
                    && (this.lastDtmfDuration <= dtmf.GetDuration())))) {
            this.lastDtmfDuration = dtmf.GetDuration();
            return;
        }
        this.lastDtmf = dtmf;
        this.lastDtmfDuration = dtmf.GetDuration();
        KeyPressedEventArgs args = new KeyPressedEventArgs(dtmf.GetDigit());
        this.OnDataReceived(args);
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ResourceStrings {
    
    private static System.Resources.ResourceManager resourceManager;
    
    private static System.Globalization.CultureInfo resourceCulture;
    
    internal ResourceStrings() {
    }
    
    internal static System.Resources.ResourceManager ResourceManager() {
        if (object.ReferenceEquals(ResourceStrings.resourceManager, null)) {
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager(StringTable.Get(995281633), typeof(ResourceStrings).Assembly);
            ResourceStrings.resourceManager = manager;
        }
        return ResourceStrings.resourceManager;
    }
    
    internal static System.Globalization.CultureInfo Culture() {
        return ResourceStrings.resourceCulture;
    }
    
    internal static void Culture(System.Globalization.CultureInfo culture) {
        ResourceStrings.resourceCulture = culture;
    }
}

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

public sealed class SessionHost {
    
    private System.EventHandler<RequestEventArgs> requestReceived;
    
    private System.EventHandler<ResponseEventArgs> responseReceived;
    
    private System.EventHandler<RequestEventArgs> requestSent;
    
    private System.EventHandler<ResponseEventArgs> responseSent;
    
    private readonly Connection transport;
    
    private readonly DispatchQueue registry;
    
    private readonly SipContextManager dispatcher;
    
    public SessionHost() {
        for (int port = 5060; (port < 65535); port = (port + 2)) {
            try {
                this.transport = new UdpConnection(port);
            }
            catch (System.Net.Sockets.SocketException) {
                continue;
            }
            break;
        }
        if ((null == this.transport)) {
            throw new System.InvalidOperationException(StringTable.Get(995281433));
        }
        try {
            this.transport.AddHandler(new System.EventHandler<RequestEventArgs>(this.OnTransportRequest));
            this.transport.AddHandler(new System.EventHandler<ResponseEventArgs>(this.OnTransportResponse));
            this.registry = new DispatchQueue();
            this.dispatcher = new SipContextManager(this);
        }
        catch {
            DispatchQueue queue = this.Registry();
            if ((null != queue)) {
                queue.Shutdown();
            }
            throw;
        }
    }
    
    public Connection Transport() {
        return this.transport;
    }
    
    public DispatchQueue Registry() {
        return this.registry;
    }
    
    public SipContextManager Dispatcher() {
        return this.dispatcher;
    }
    
    public void AddRequestReceivedHandler(System.EventHandler<RequestEventArgs> handler) {
        System.EventHandler<RequestEventArgs> current = this.requestReceived;
        System.EventHandler<RequestEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<RequestEventArgs> combined = ((System.EventHandler<RequestEventArgs>)(System.Delegate.Combine(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.requestReceived, combined, previous);
        }
        while ((current != previous));
    }
    
    public void RemoveRequestReceivedHandler(System.EventHandler<RequestEventArgs> handler) {
        System.EventHandler<RequestEventArgs> current = this.requestReceived;
        System.EventHandler<RequestEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<RequestEventArgs> remaining = ((System.EventHandler<RequestEventArgs>)(System.Delegate.Remove(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.requestReceived, remaining, previous);
        }
        while ((current != previous));
    }
    
    public void AddRequestReceivedHandler(System.EventHandler<ResponseEventArgs> handler) {
        System.EventHandler<ResponseEventArgs> current = this.responseReceived;
        System.EventHandler<ResponseEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<ResponseEventArgs> combined = ((System.EventHandler<ResponseEventArgs>)(System.Delegate.Combine(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.responseReceived, combined, previous);
        }
        while ((current != previous));
    }
    
    public void RemoveRequestReceivedHandler(System.EventHandler<ResponseEventArgs> handler) {
        System.EventHandler<ResponseEventArgs> current = this.responseReceived;
        System.EventHandler<ResponseEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<ResponseEventArgs> remaining = ((System.EventHandler<ResponseEventArgs>)(System.Delegate.Remove(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.responseReceived, remaining, previous);
        }
        while ((current != previous));
    }
    
    public void AddRequestSentHandler(System.EventHandler<RequestEventArgs> handler) {
        System.EventHandler<RequestEventArgs> current = this.requestSent;
        System.EventHandler<RequestEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<RequestEventArgs> combined = ((System.EventHandler<RequestEventArgs>)(System.Delegate.Combine(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.requestSent, combined, previous);
        }
        while ((current != previous));
    }
    
    public void RemoveRequestSentHandler(System.EventHandler<RequestEventArgs> handler) {
        System.EventHandler<RequestEventArgs> current = this.requestSent;
        System.EventHandler<RequestEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<RequestEventArgs> remaining = ((System.EventHandler<RequestEventArgs>)(System.Delegate.Remove(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.requestSent, remaining, previous);
        }
        while ((current != previous));
    }
    
    public void AddRequestSentHandler(System.EventHandler<ResponseEventArgs> handler) {
        System.EventHandler<ResponseEventArgs> current = this.responseSent;
        System.EventHandler<ResponseEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<ResponseEventArgs> combined = ((System.EventHandler<ResponseEventArgs>)(System.Delegate.Combine(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.responseSent, combined, previous);
        }
        while ((current != previous));
    }
    
    public void RemoveRequestSentHandler(System.EventHandler<ResponseEventArgs> handler) {
        System.EventHandler<ResponseEventArgs> current = this.responseSent;
        System.EventHandler<ResponseEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<ResponseEventArgs> remaining = ((System.EventHandler<ResponseEventArgs>)(System.Delegate.Remove(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.responseSent, remaining, previous);
        }
        while ((current != previous));
    }
    
    protected void OnRequestReceived(RequestEventArgs args) {
        EventRaiser2.RaiseEvent(this.requestReceived, this, args);
    }
    
    protected void OnResponseReceived(ResponseEventArgs args) {
        EventRaiser2.RaiseEvent(this.responseReceived, this, args);
    }
    
    protected void OnResponseSent(ResponseEventArgs args) {
        EventRaiser2.RaiseEvent(this.responseSent, this, args);
    }
    
    protected void OnRequestSent(RequestEventArgs args) {
        EventRaiser2.RaiseEvent(this.requestSent, this, args);
    }
    
    private void OnTransportRequest(object source, RequestEventArgs args) {
        if ((null == args.GetMessage())) {
            return;
        }
        Connection connection = (source as Connection);
        if ((null == connection)) {
            return;
        }
        if (((null != args.GetError()) 
                    || (false == args.GetMessage().IsValid()))) {
            this.OnRequestReceived(args);
            return;
        }
        if ((TextMatcher.MatchesQuaternaryKeyword(args.GetMessage()) 
                    && this.Dispatcher().DispatchRequest(args.GetMessage(), connection, args.GetRemoteEndPoint()))) {
            return;
        }
        if (((false == TextMatcher.MatchesSecondaryKeyword(args.GetMessage())) 
                    && (false == TextMatcher.MatchesQuaternaryKeyword(args.GetMessage())))) {
            SipResponse response = args.GetMessage().CreateResponse(StatusCode.Forbidden);
            connection.BeginSend(((ISipMessage)(response)), args.GetRemoteEndPoint(), null, null);
        }
        this.OnRequestSent(args);
    }
    
    private void OnTransportResponse(object source, ResponseEventArgs args) {
        SipResponse response = args.GetMessage();
        if ((null == response)) {
            return;
        }
        if (((null != args.GetError()) 
                    || ((null != response) 
                    && (false == response.IsValid())))) {
            this.OnResponseReceived(args);
            return;
        }
        if (this.Dispatcher().DispatchResponse(response)) {
            return;
        }
        this.OnResponseSent(args);
    }
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal sealed class NativeLayout {
    
    public int Version;
    
    public int Length;
    
    public int Flags;
    
    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=5)]
    public int[] Data;
}

internal sealed class MainPresenter : ViewPresenter<MainForm> {
    
    private readonly System.Collections.Generic.List<ICallEvents> pages = new System.Collections.Generic.List<ICallEvents>();
    
    private readonly InputPresenter inputPresenter = new InputPresenter();
    
    public MainPresenter() {
        foreach (ICallEvents item in CreatePages()) {
            ICallEvents page = item;
            this.pages.Add(page);
            page.AddModifiedChanged(new System.EventHandler<System.EventArgs>(this.OnModifiedChanged));
            page.AddFailed(new System.EventHandler<System.EventArgs>(this.OnFailed));
        }
        ContactData.AddLoadedHandler(new System.EventHandler<System.EventArgs>(this.OnFileLoaded));
        ContactData.AddSavedHandler(new System.EventHandler<System.EventArgs>(this.OnFileSaved));
    }
    
    public void ActivatePage() {
        if ((null != this.GetCurrentPresenter().GetControl())) {
            this.GetCurrentPresenter().GetControl().TabStop = false;
            this.RefreshLicenseState(this.GetCurrentPresenter().GetControl());
        }
    }
    
    public void SyncPage() {
        DialerViewBase view = ((DialerViewBase)(this.GetView().GetContentPanel().Controls[0]));
        if ((null != view.GetPresenter().GetToolbar())) {
            this.RefreshLicenseState(view.GetPresenter().GetToolbar());
        }
    }
    
    public void ShowSettings() {
        SettingsForm form = new SettingsForm();
        try {
            form.ShowDialog(this.GetView());
        }
        finally {
            if ((null != form)) {
                form.Dispose();
            }
        }
    }
    
    public void OpenHelpUrl() {
        System.Diagnostics.Process.Start(StringTable.Get(995270923));
    }
    
    public void ShowHelp() {
        this.inputPresenter.ConfirmAndSave(this.GetView());
    }
    
    public void LoadPageData(string path, bool start) {
        this.ShowPage(typeof(MainPresenter2));
        MainPresenter2 page = (this.GetCurrentPresenter() as MainPresenter2);
        if ((null != page)) {
            if (!string.IsNullOrEmpty(path)) {
                string[][] rows = Voice2Phone.Library.Helpers.CSVHelper.ReadData(path);
                page.LoadRows(rows);
            }
            Logger.SetLogFile((ContactData.GetCurrent().GetSettings().GetLoggingEnabled() ? ContactData.GetCurrent().GetSettings().GetLogFilePath() : string.Empty));
            if (start) {
                page.StartCalls();
            }
        }
    }
    
    protected override void OnInitialized() {
        base.OnInitialized();
        this.UpdateTitle();
        this.ShowPage(typeof(AudioFileBrowser));
        this.GetView().SetLicensed(LicenseValidator.IsLicensed());
        this.GetView().FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        LicenseValidator.AddStatusChanged(new System.EventHandler<System.EventArgs>(this.OnLicenseStatusChanged));
        if ((LicenseValidator.IsLicensed() 
                    && (LicenseValidator.IsNetworkAllowed() == false))) {
            System.Windows.Forms.MessageBox.Show(ImageResources.GetLicenseWarning(), ImageResources.GetAppTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            System.Diagnostics.Process process = System.Diagnostics.Process.GetCurrentProcess();
            if ((null != process)) {
                process.Kill();
            }
        }
    }
    
    private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs args) {
        args.Cancel = CallEngine.GetInstance().IsBusy();
        if (args.Cancel) {
            System.Windows.Forms.MessageBox.Show(this.GetView(), ImageResources.GetCallsRunningMessage(), ImageResources.GetAppTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }
    }
    
    private ICallEvents GetCurrentPresenter() {
        return this.GetView().GetCurrentView().GetPresenter();
    }
    
    private void OnFailed(object sender, System.EventArgs args) {
        DialerViewBase view = ((DialerViewBase)(this.GetView().GetContentPanel().Controls[0]));
        this.GetView().SetTools(view.GetPresenter().GetToolbar());
    }
    
    private void OnModifiedChanged(object sender, System.EventArgs args) {
        DialerViewBase view = ((DialerViewBase)(this.GetView().GetContentPanel().Controls[0]));
        this.GetView().SetSaveEnabled(((null != view.GetPresenter().GetControl()) 
                        && view.GetPresenter().IsModified()));
    }
    
    private void ShowPage(System.Type pageType) {
        ICallEvents page = this.FindPage(pageType);
        bool added = false;
        if ((false == this.GetView().GetContentPanel().Controls.Contains(page.GetControl()))) {
            page.GetControl().Dock = System.Windows.Forms.DockStyle.Fill;
            page.GetControl().TabStop = true;
            this.GetView().GetContentPanel().Controls.Add(page.GetControl());
            added = true;
        }
        this.GetView().SetPageVisible((null != page.GetControl()));
        this.GetView().SetSaveEnabled(((null != page.GetControl()) 
                        && page.IsModified()));
        this.GetView().SetToolsEnabled((null != page.GetToolbar()));
        page.GetControl().BringToFront();
        page.Activate(added);
    }
    
    private ICallEvents FindPage(System.Type pageType) {
        foreach (ICallEvents item in this.pages) {
            ICallEvents page = item;
            if (((null != page) 
                        && page.GetType().Equals(pageType))) {
                return page;
            }
        }
        return null;
    }
    
    private void OnFileLoaded(object sender, System.EventArgs args) {
        this.UpdateTitle();
        this.GetView().GetContentPanel().Controls.Clear();
        this.ShowPage(typeof(ProjectPage));
    }
    
    private void OnFileSaved(object sender, System.EventArgs args) {
        this.UpdateTitle();
    }
    
    private void UpdateTitle() {
        this.GetView().SetTitle((string.IsNullOrEmpty(ContactData.GetFilePath())) ? ImageResources.GetAppTitle() : (ImageResources.GetAppTitle() + (StringTable.Get(995270982) + System.IO.Path.GetFileName(ContactData.GetFilePath()))));
    }
    
    private void RefreshLicenseState(object state) {
        if (this.GetView().InvokeRequired) {
            this.GetView().Invoke(new System.Action<object>(this.RefreshLicenseState), state);
        }
        else {
            this.GetView().SetLicensed(LicenseValidator.IsLicensed());
        }
    }
    
    private static ICallEvents[] CreatePages() {
        System.Collections.Generic.List<ICallEvents> list = new System.Collections.Generic.List<ICallEvents>();
        list.Add(new AudioFileBrowser());
        list.Add(new ProjectPage());
        list.Add(new OptionsPage());
        list.Add(new MainWindow());
        list.Add(new MainPresenter2());
        return list.ToArray();
    }
    
    private void OnLicenseStatusChanged(object sender, System.EventArgs args) {
        this.RefreshLicenseState(null);
    }
}
