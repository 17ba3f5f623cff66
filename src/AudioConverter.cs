using System;

/// <summary>
/// G.711 mu-law and A-law conversion to and from 16-bit little-endian PCM (ITU-T G.711).
/// </summary>
internal static class AudioConverter
{
    /// <summary>
    /// Decodes mu-law bytes into the output; returns the PCM length written.
    /// </summary>
    public static int ConvertUlaw(byte[] input, byte[] output)
    {
        int count = Math.Min(input.Length, output.Length / 2);
        for (int i = 0; i < count; i++)
        {
            int value = ~input[i];
            int magnitude = ((((value & 0x0F) << 3) + 0x84) << ((value & 0x70) >> 4)) - 0x84;
            Store(output, i, (value & 0x80) != 0 ? -magnitude : magnitude);
        }

        return count * 2;
    }

    /// <summary>
    /// Encodes PCM as mu-law.
    /// </summary>
    public static byte[] ConvertUlaw(byte[] input)
    {
        byte[] output = new byte[input.Length / 2];
        for (int i = 0; i < output.Length; i++)
        {
            int sample = Load(input, i);
            int sign = sample < 0 ? 0x80 : 0;
            int magnitude = Math.Min(Math.Abs(sample), 32635) + 0x84;
            int segment = Segment(magnitude >> 7);
            output[i] = (byte)~(sign | (segment << 4) | ((magnitude >> (segment + 3)) & 0x0F));
        }

        return output;
    }

    /// <summary>
    /// Decodes A-law bytes into the output; returns the PCM length written.
    /// </summary>
    public static int ConvertAlaw(byte[] input, byte[] output)
    {
        int count = Math.Min(input.Length, output.Length / 2);
        for (int i = 0; i < count; i++)
        {
            int value = input[i] ^ 0x55;
            int segment = (value & 0x70) >> 4;
            int magnitude = ((value & 0x0F) << 4) + 8;
            if (segment != 0)
            {
                magnitude = (magnitude + 0x100) << (segment - 1);
            }

            Store(output, i, (value & 0x80) != 0 ? magnitude : -magnitude);
        }

        return count * 2;
    }

    /// <summary>
    /// Encodes PCM as A-law.
    /// </summary>
    public static byte[] ConvertAlaw(byte[] input)
    {
        byte[] output = new byte[input.Length / 2];
        for (int i = 0; i < output.Length; i++)
        {
            int sample = Load(input, i);
            int sign = sample >= 0 ? 0x80 : 0;
            int magnitude = (sample >= 0 ? sample : -sample - 1) >> 3;
            int segment = Segment(magnitude >> 4);
            int mantissa = segment == 0 ? magnitude >> 1 : magnitude >> segment;
            output[i] = (byte)((sign | (segment << 4) | (mantissa & 0x0F)) ^ 0x55);
        }

        return output;
    }

    private static int Segment(int value)
    {
        int segment = 0;
        while (value > 1 && segment < 7)
        {
            value >>= 1;
            segment++;
        }

        return segment;
    }

    private static int Load(byte[] data, int index)
    {
        return (short)(data[2 * index] | (data[(2 * index) + 1] << 8));
    }

    private static void Store(byte[] data, int index, int sample)
    {
        data[2 * index] = (byte)sample;
        data[(2 * index) + 1] = (byte)(sample >> 8);
    }
}
