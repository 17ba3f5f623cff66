using System;

/// <summary>
/// A SIP response status code.
/// </summary>
public sealed class StatusCode
{
    public static readonly StatusCode Trying = new StatusCode(100);
    public static readonly StatusCode Forbidden = new StatusCode(403);

    private readonly int code;

    private StatusCode(int code)
    {
        this.code = code;
    }

    public static bool IsValid(StatusCode code)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public static bool IsSuccess(SipResponse response)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public static bool IsFailure(SipResponse response)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public static bool operator <=(StatusCode a, StatusCode b)
    {
        return a.code <= b.code;
    }

    public static bool operator >=(StatusCode a, StatusCode b)
    {
        return a.code >= b.code;
    }
}
