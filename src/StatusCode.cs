/// <summary>
/// A SIP response status code and its reason phrase.
/// </summary>
public sealed class StatusCode
{
    public static readonly StatusCode Trying = new StatusCode(100, "Trying");
    public static readonly StatusCode Ringing = new StatusCode(180, "Ringing");
    public static readonly StatusCode Ok = new StatusCode(200, "OK");
    public static readonly StatusCode Forbidden = new StatusCode(403, "Forbidden");
    public static readonly StatusCode RequestTerminated = new StatusCode(487, "Request Terminated");

    private readonly int code;
    private readonly string reason;

    internal StatusCode(int code, string reason)
    {
        this.code = code;
        this.reason = reason;
    }

    /// <summary>
    /// The code with the reason phrase RFC 3261 gives it (none for codes it does not name here).
    /// </summary>
    public static StatusCode FromCode(int code)
    {
        foreach (StatusCode known in new StatusCode[] { Trying, Ringing, Ok, Forbidden, RequestTerminated })
        {
            if (known.code == code)
                return known;
        }
        switch (code)
        {
            case 183: return new StatusCode(code, "Session Progress");
            case 401: return new StatusCode(code, "Unauthorized");
            case 404: return new StatusCode(code, "Not Found");
            case 407: return new StatusCode(code, "Proxy Authentication Required");
            case 480: return new StatusCode(code, "Temporarily Unavailable");
            case 486: return new StatusCode(code, "Busy Here");
            case 603: return new StatusCode(code, "Decline");
            default: return new StatusCode(code, string.Empty);
        }
    }

    public static bool IsValid(StatusCode code)
    {
        return code != null && code.code >= 100 && code.code <= 699;
    }

    public static bool IsSuccess(SipResponse response)
    {
        return response.Status().code >= 200 && response.Status().code <= 299;
    }

    /// <summary>
    /// Any final answer other than success: redirections and errors.
    /// </summary>
    public static bool IsFailure(SipResponse response)
    {
        return response.Status().code >= 300;
    }

    public static bool operator <=(StatusCode a, StatusCode b)
    {
        return a.code <= b.code;
    }

    public static bool operator >=(StatusCode a, StatusCode b)
    {
        return a.code >= b.code;
    }

    /// <summary>
    /// "code reason", as a status line carries them.
    /// </summary>
    public override string ToString()
    {
        return (this.code + " " + this.reason).Trim();
    }
}
