using System.Net;

/// <summary>
/// The Via header of a request: the hops a response goes back through, topmost first.
/// </summary>
public sealed class ViaHeader : HeaderBase<ViaValue>
{
    /// <summary>
    /// One UDP hop at the given address.
    /// </summary>
    public ViaHeader(IPEndPoint sentBy, string branch) : base(HeaderCollection.ViaName)
    {
        ArgumentGuard.RequireNotNull(sentBy, "sentBy");
        this.GetValues().Add(new ViaValue(HeaderCollection.SipVersion() + "/UDP", sentBy.ToString(), branch));
    }

    internal ViaHeader(string name) : base(name)
    {
    }

    /// <summary>
    /// Sets the branch of the topmost hop.
    /// </summary>
    public void Branch(string value)
    {
        this.GetValue().GetParameters().Set(ViaValue.BranchName, value);
    }
}
