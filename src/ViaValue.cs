using System;

/// <summary>
/// One value of a Via header: "protocol sent-by;parameters".
/// </summary>
public sealed class ViaValue : Sip.Messaging.HeaderValue
{
    internal const string BranchName = "branch";

    private readonly string protocol;
    private readonly string sentBy;

    internal ViaValue(string protocol, string sentBy, string branch)
    {
        this.protocol = protocol;
        this.sentBy = sentBy;
        this.GetParameters().Set(BranchName, branch);
    }

    internal ViaValue(string text)
    {
        string[] parts = text.Trim().Split(new char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length != 2)
            throw new FormatException(text);

        this.protocol = parts[0];
        string[] address = parts[1].Split(new char[] { ';' }, 2);
        this.sentBy = address[0].Trim();
        if (address.Length == 2)
            this.SetParameters(new Sip.ParameterList(address[1]));
    }

    public string Branch
    {
        get { return this.GetParameters().Get(BranchName); }
    }

    public override string ToString()
    {
        string parameters = this.GetParameters().ToString();
        return this.protocol + " " + this.sentBy + (parameters.Length > 0 ? ";" + parameters : string.Empty);
    }
}
