using System;

/// <summary>
/// The licensing service's address, method, content type and header names, the names of the nodes
/// of its answer, and the licensing messages.
/// </summary>
internal static class Resource
{
    public static string ArgumentCallbackCannotBeNull
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string ArgumentCredentialInfoCannotBeNull
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string ArgumentSipUriCannotBeNull
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string ClientIDCannotBeNullOrEmpty
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string LicensingServiceContentType
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string LicensingServiceKeyHeader
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string LicensingServiceMethod
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string LicensingServicePasswordHeader
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string LicensingServiceSecurityProtocol
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string LicensingServiceSecurityProtocolHeader
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string LicensingServiceUri
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string PasswordCanNotBeNullOrWhiteSpace
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string UserNameCanNotBeNullOrWhiteSpace
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string WebResponseCannotBeNull
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string XmlNodeQuota
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string XmlNodeResult
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string XmlNodeResultOk
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }

    public static string XmlNodeUsed
    {
        get { throw new NotImplementedException("Licence and trial: the trial check, the launch allowance, the licence request, and a licence-server stand-in that refuses"); }
    }
}
