using System;

#region AttributeField
public class AttributeField : SdpField
{
    #region Fields
    private string typeName;
    private string argument;
    #endregion

    #region Constructors
    /// <summary>
    /// Registered keys are matched against the lower-cased name in Parse, so they must be stored in
    /// lower case.
    /// </summary>
    static AttributeField()
    {
        AttributeParsers.Add(
            StringTable.Get(995286877), CreateRtpMapAttribute);
        AttributeParsers.Add(
            StringTable.Get(995286894), CreateRtcpAttribute);
    }

    internal AttributeField(string typeName)
        : base(StringTable.Get(995286801), typeName)
    {
        SetTypeName(typeName);
    }

    internal AttributeField(string typeName, string argument)
        : base(StringTable.Get(995286801), typeName)
    {
        SetTypeName(typeName);
        SetArgument(argument);
    }
    #endregion

    #region Public methods
    /// <summary>
    /// With no argument the display name is the type name alone; otherwise a separator and the
    /// argument are appended.
    /// </summary>
    public override string GetValue()
    {
        string text = GetTypeName();
        if (!string.IsNullOrEmpty(GetArgument()))
        {
            text += StringTable.Get(995286885) + GetArgument();
        }
        return text;
    }

    public string GetTypeName()
    {
        return typeName;
    }

    private void SetTypeName(string typeName)
    {
        this.typeName = typeName;
    }

    public string GetArgument()
    {
        return argument;
    }

    private void SetArgument(string argument)
    {
        this.argument = argument;
    }

    internal static SdpField Parse(string text)
    {
        ArgumentGuard.RequireNotEmpty(text, "text");

        // Splits only at the first colon, so the argument may itself contain colons, e.g. "a:b:c"
        // gives "a" and "b:c". Empty pieces are dropped, so ":x" or "x:" leave one term.
        string[] terms = text.Split(new char[] { ':' }, 2,
            StringSplitOptions.RemoveEmptyEntries);
        if (terms.Length == 1)
        {
            // A single term keeps the untrimmed input as the type name.
            return new AttributeField(text);
        }
        else if (terms.Length == 2)
        {
            string nameText = terms[0].Trim();
            string argumentText = terms[1].Trim();

            // Registered names match case-insensitively; other names become a plain AttributeField with
            // the argument kept.
            if (AttributeParsers.ContainsKey(nameText.ToLower()))
            {
                return AttributeParsers[nameText.ToLower()].Invoke(argumentText);
            }
            else
            {
                return new AttributeField(
                    nameText, argumentText);
            }
        }
        else
        {
            // Not reachable for non-empty input, because the split returns at most two terms.
            throw new ArgumentException();
        }
    }
    #endregion

    #region Private static methods
    private static SdpField CreateRtpMapAttribute(string text)
    {
        return new RtpMapAttribute(text);
    }

    private static SdpField CreateRtcpAttribute(string text)
    {
        return new RtcpAttribute(text);
    }
    #endregion
}
#endregion
