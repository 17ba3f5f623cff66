using System;

[global::System.Serializable()]
public sealed class OperatorException : System.ApplicationException
{
    public OperatorException()
    {
    }

    public OperatorException(string message)
        : base(message)
    {
    }

    public OperatorException(string message, System.Exception innerException)
        : base(message, innerException)
    {
    }

    private OperatorException(System.Runtime.Serialization.SerializationInfo info
                        , System.Runtime.Serialization.StreamingContext context)
        : base(info, context)
    {
    }
}
