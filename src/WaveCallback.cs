/// <summary>
/// Pitch is bytes per frame and DataSize bytes per second: 8000 Hz, 2 channels, 16 bits give 4 and
/// 32000.
/// </summary>
internal struct WaveCallback
{
    public short Channel;
    public short Height;
    public int Width;
    public int DataSize;
    public short Pitch;
    public short BitsPerPixel;
    public short Reserved;

    public WaveCallback(short formatTag, int samplesPerSecond, short bitsPerSample, short channels)
    {
        this.Channel = formatTag;
        this.Height = channels;
        this.Width = samplesPerSecond;
        this.BitsPerPixel = bitsPerSample;
        this.Pitch = (short)(channels * (bitsPerSample / 8));
        this.DataSize = samplesPerSecond * channels * (bitsPerSample / 8);
        this.Reserved = 0;
    }
}
