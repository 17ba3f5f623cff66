/// <summary>
/// BlockAlign is bytes per frame and AverageBytesPerSecond bytes per second: 8000 Hz, 2 channels,
/// 16 bits give 4 and 32000.
/// </summary>
internal struct WaveFormatEx
{
    public short FormatTag;
    public short Channels;
    public int SamplesPerSecond;
    public int AverageBytesPerSecond;
    public short BlockAlign;
    public short BitsPerSample;
    public short ExtraSize;

    public WaveFormatEx(short formatTag, int samplesPerSecond, short bitsPerSample, short channels)
    {
        this.FormatTag = formatTag;
        this.Channels = channels;
        this.SamplesPerSecond = samplesPerSecond;
        this.BitsPerSample = bitsPerSample;
        this.BlockAlign = (short)(channels * (bitsPerSample / 8));
        this.AverageBytesPerSecond = samplesPerSecond * channels * (bitsPerSample / 8);
        this.ExtraSize = 0;
    }
}
