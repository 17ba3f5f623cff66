public sealed class UdpChannel : MediaChannelBase {
    
    private System.EventHandler<KeyPressedEventArgs> keyPressed;
    
    private System.Net.IPEndPoint remoteEndPoint;
    
    private System.Net.Sockets.UdpClient client;
    
    private MediaSink sender;
    
    private int primingCount;
    
    private System.Threading.Timer timer;
    
    private DtmfEvent lastDtmf;
    
    private int lastDtmfDuration;
    
    private readonly System.Collections.Generic.Queue<RtpPacket> receivedPackets = new System.Collections.Generic.Queue<RtpPacket>();
    
    private readonly RtpCodec codec = new RtpCodec();
    
    private int payloadType = MediaFormat.Pcmu.GetNumber();
    
    public UdpChannel(AudioRouter queue, SocketPair sockets) {
        ArgumentGuard.RequireNotNull(queue, StringTable.Get(995268183));
        ArgumentGuard.RequireNotNull(sockets, StringTable.Get(995279204));
        ArgumentGuard.RequireNotNull(sockets.RtpClient(), StringTable.Get(995281624));
        this.source = new MediaSource(queue, queue.GetSampleRate(), queue.GetChannelCount(), queue.GetBitsPerSample(), new System.Action<AudioBuffer>(this.ReadAudio));
        this.sender = new MediaSink(queue, queue.GetSampleRate(), queue.GetChannelCount(), queue.GetBitsPerSample(), new System.Action<AudioBuffer>(this.WriteAudio));
        this.client = sockets.RtpClient();
        byte[] inValue = new byte[4];
        byte[] outValue = new byte[4];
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
    
    public MediaSource GetReceiveSource() {
        return ((MediaSource)(this.source));
    }
    
    public MediaSink GetSendSink() {
        return this.sender;
    }
    
    public void AddKeyPressedHandler(System.EventHandler<KeyPressedEventArgs> handler) {
        System.EventHandler<KeyPressedEventArgs> current = this.keyPressed;
        System.EventHandler<KeyPressedEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<KeyPressedEventArgs> combined = ((System.EventHandler<KeyPressedEventArgs>)(System.Delegate.Combine(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.keyPressed, combined, previous);
        }
        while ((current != previous));
    }
    
    public void RemoveKeyPressedHandler(System.EventHandler<KeyPressedEventArgs> handler) {
        System.EventHandler<KeyPressedEventArgs> current = this.keyPressed;
        System.EventHandler<KeyPressedEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<KeyPressedEventArgs> remaining = ((System.EventHandler<KeyPressedEventArgs>)(System.Delegate.Remove(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.keyPressed, remaining, previous);
        }
        while ((current != previous));
    }
    
    protected void OnKeyPressed(KeyPressedEventArgs args) {
        EventRaiser.RaiseEvent(this.keyPressed, this, args);
    }
    
    protected override void ReleaseResources() {
        base.ReleaseResources();
        System.Threading.Timer oldTimer = System.Threading.Interlocked.Exchange(ref this.timer, null);
        if ((null != oldTimer)) {
            oldTimer.Dispose();
        }
        MediaSink oldSender = System.Threading.Interlocked.Exchange(ref this.sender, null);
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
        this.OnKeyPressed(args);
    }
}
