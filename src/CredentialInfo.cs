/*
 * Turns a credential reply from the server into one object. Parse loads the XML string, takes the
 * root Result element and copies its attributes into the six fields through the setters; the
 * getters and ToString read them back. If there is no Result element, Parse returns null instead
 * of an empty record.
 */
using System;
using System.Xml;
using AutoDialerOperator;
using AutoDialerOperator.Licensing;
using Voice2Phone.Library.Helpers;

internal sealed class CredentialInfo
{
    #region Private Members
    private string name;
    private string email;
    private string company;
    private string productKey;
    private CredentialStatus status;
    private string edition;
    #endregion

    #region Constructor
    public CredentialInfo()
    {
    }
    #endregion

    #region Public Methods
    public string GetName()
    {
        return name;
    }

    public void SetName(string value)
    {
        name = value;
    }

    public string GetEmail()
    {
        return email;
    }

    public void SetEmail(string value)
    {
        email = value;
    }

    public string GetCompany()
    {
        return company;
    }

    public void SetCompany(string value)
    {
        company = value;
    }

    public string GetProductKey()
    {
        return productKey;
    }

    public void SetProductKey(string value)
    {
        productKey = value;
    }

    /// <summary>
    /// Credential Status
    /// </summary>
    public CredentialStatus GetStatus()
    {
        return status;
    }

    public void SetStatus(CredentialStatus value)
    {
        status = value;
    }

    public string GetEdition()
    {
        return edition;
    }

    public void SetEdition(string value)
    {
        edition = value;
    }

    public override string ToString()
    {
        // Edition is not part of this text. The status prints as its enum member name.
        return string.Format("{0}, {1}, {2}, {3}, {4}", GetName(), GetEmail(), GetCompany(), GetProductKey(), GetStatus());
    }
    #endregion

    #region Public Static Methods
    /// <summary>
    /// Returns customer details from the web based on the given xml string
    /// </summary>
    /// <param name="xml">XML string</param>
    /// <returns></returns>
    public static CredentialInfo Parse(string xml)
    {
        // The guard rejects empty input before LoadXml can fail on it.
        Guard.ArgumentNotNullOrWhiteString(xml, "xml");

        XmlDocument doc = new XmlDocument();
        // Malformed XML makes LoadXml throw, and Parse does not catch that, so the caller receives
        // the exception.
        doc.LoadXml(xml);

        CredentialInfo result = null;

        // The path is relative to the document node, so it matches only a root element named
        // Result. A Result element nested deeper is ignored.
        var node = doc.SelectSingleNode("./Result");
        if (node != null && node.Attributes != null)
        {
            result = new CredentialInfo();
            // Each attribute that is missing becomes an empty string, so the string fields are
            // never null after a successful Parse. The name comes from the AttrSerialNo attribute,
            // and each line below pairs one setter with one constant in the same way.
            result.SetName((node.Attributes[Constants.AttrSerialNo] != null) ? node.Attributes[Constants.AttrSerialNo].Value : string.Empty);
            result.SetEmail((node.Attributes[Constants.AttrTrueSerialNo] != null) ? node.Attributes[Constants.AttrTrueSerialNo].Value : string.Empty);
            result.SetCompany((node.Attributes[Constants.AttrOSSerialNo] != null) ? node.Attributes[Constants.AttrOSSerialNo].Value : string.Empty);
            result.SetProductKey((node.Attributes[Constants.AttrVersion] != null) ? node.Attributes[Constants.AttrVersion].Value : string.Empty);
            result.SetEdition((node.Attributes[Constants.WebValidatorUrl] != null) ? node.Attributes[Constants.WebValidatorUrl].Value : string.Empty);

            // Enum.Parse ignores case, so a value that differs from a member name only in letter
            // case still matches. Text that names no member throws ArgumentException. A missing
            // attribute gives NotFound.
            result.SetStatus((node.Attributes[Constants.AttrStatus] != null)
                                  ? (CredentialStatus)
                                    Enum.Parse(typeof (CredentialStatus), node.Attributes[Constants.AttrStatus].Value, true)
                                  : CredentialStatus.NotFound);
        }

        return result;
    }

    #endregion
}
