using System;
using Sip.Messaging;

public sealed class CSeqHeader : HeaderBase<ValueCSeq>
{
    /// <summary>
    /// Negative numbers are rejected, zero is allowed; the method must pass the token check before
    /// the value is stored.
    /// </summary>
    public CSeqHeader(int number, string method) : base(StringTable.Get(995279508))
    {
        if (number < 0)
            throw new ArgumentException(StringTable.Get(995267827));

        ArgumentGuard.RequireValidMethod(method);

        this.GetValues().Add(new ValueCSeq(number, method));
    }

    internal CSeqHeader(string name) : base(name)
    {
    }

    public string Method
    {
        get { return this.GetValue().Method; }
        set { this.GetValue().Method = value; }
    }

    /// <summary>
    /// Unlike the constructor, this setter does not check for negatives.
    /// </summary>
    public int Number
    {
        get { return this.GetValue().Number; }
        set { this.GetValue().Number = value; }
    }
}
