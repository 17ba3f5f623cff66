using AutoDialerOperator;

/// <summary>
/// The licensing service's address, method, content type and header names, the names of the nodes
/// of its answer, and the licensing messages.
/// </summary>
internal static class Resource
{
    public static string ArgumentCallbackCannotBeNull
    {
        get { return "ArgumentCallbackCannotBeNull"; }
    }

    public static string ArgumentCredentialInfoCannotBeNull
    {
        get { return "ArgumentCredentialInfoCannotBeNull"; }
    }

    public static string ArgumentSipUriCannotBeNull
    {
        get { return "ArgumentSipUriCannotBeNull"; }
    }

    public static string ClientIDCannotBeNullOrEmpty
    {
        get { return "ClientIDCannotBeNullOrEmpty"; }
    }

    public static string LicensingServiceContentType
    {
        get { return "text/xml"; }
    }

    public static string LicensingServiceKeyHeader
    {
        get { return "LicensingServiceKey"; }
    }

    public static string LicensingServiceMethod
    {
        get { return "POST"; }
    }

    public static string LicensingServicePasswordHeader
    {
        get { return "LicensingServicePassword"; }
    }

    public static string LicensingServiceSecurityProtocol
    {
        get { return "Tls12"; }
    }

    public static string LicensingServiceSecurityProtocolHeader
    {
        get { return "LicensingServiceSecurityProtocol"; }
    }

    /// <summary>The licence request, under the licensing root that the settings give.</summary>
    public static string LicensingServiceUri
    {
        get { return Constants.LicensingRootUrl + "Services/License.aspx"; }
    }

    public static string PasswordCanNotBeNullOrWhiteSpace
    {
        get { return "PasswordCanNotBeNullOrWhiteSpace"; }
    }

    public static string UserNameCanNotBeNullOrWhiteSpace
    {
        get { return "UserNameCanNotBeNullOrWhiteSpace"; }
    }

    public static string WebResponseCannotBeNull
    {
        get { return "WebResponseCannotBeNull"; }
    }

    public static string XmlNodeQuota
    {
        get { return "Quota"; }
    }

    public static string XmlNodeResult
    {
        get { return "Result"; }
    }

    public static string XmlNodeResultOk
    {
        get { return "OK"; }
    }

    public static string XmlNodeUsed
    {
        get { return "Used"; }
    }
}
