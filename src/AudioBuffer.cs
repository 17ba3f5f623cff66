/// <summary>
/// A buffer of audio of one period and the length of it in use.
/// </summary>
public sealed class AudioBuffer
{
    private readonly byte[] data;

    private int length;

    public AudioBuffer(int capacity)
    {
        this.data = new byte[capacity];
    }

    public byte[] GetData()
    {
        return this.data;
    }

    public int GetLength()
    {
        return this.length;
    }

    public void SetLength(int length)
    {
        this.length = length;
    }
}
