/*
 * Requests a license from a web service asynchronously and hands the parsed CredentialInfo to a
 * caller's callback. It also builds SIP credential and contact objects from that info and maps
 * statuses to messages. PostLicenseRequest sends the user and password as headers.
 * GetRequestStreamCallback then ends the empty request body and starts the response, and
 * EndResponceCallback reads and parses the reply. A RequestState carries the request and callback
 * between these steps, and failures in either step reach the callback as UNEXPECTED_ERROR rather
 * than being thrown.
 */
using System;
using System.Net;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using Voice2Phone.Library.Helpers;
using System.Security.Authentication;
using AutoDialerOperator.Licensing;

internal static class LicenseService
{
  /// <summary>
  /// Runs before any member is used. It adds the certificate check to any existing validation
  /// handler instead of replacing it, and the handler applies to every HTTPS connection in the
  /// process.
  /// </summary>
  static LicenseService()
  {
    ServicePointManager.ServerCertificateValidationCallback = 
      (RemoteCertificateValidationCallback)
      Delegate.Combine(ServicePointManager.ServerCertificateValidationCallback, new RemoteCertificateValidationCallback(ValidateCertificate));
  }

  public static void RequestLicense(string clientToken, Action<CredentialInfo> onFinished)
  {
    // The machine id is sent as the user and the client token as the password.
    PostLicenseRequest(NetworkHelper.MachineId, clientToken, onFinished);
  }

  public static void PostLicenseRequest(string user, string password, Action<CredentialInfo> onFinished)
  {
    Guard.ArgumentNotNullOrWhiteString(user, Resource.UserNameCanNotBeNullOrWhiteSpace);
    Guard.ArgumentNotNullOrWhiteString(password, Resource.PasswordCanNotBeNullOrWhiteSpace);
    Guard.ArgumentNotNull(onFinished, Resource.ArgumentCallbackCannotBeNull);


    var request = (HttpWebRequest) WebRequest.Create(Resource.LicensingServiceUri);
    request.Method = Resource.LicensingServiceMethod;
    request.ContentType = Resource.LicensingServiceContentType;
    request.Headers.Add(Resource.LicensingServiceKeyHeader, user);
    request.Headers.Add(Resource.LicensingServicePasswordHeader, password);
    request.Headers.Add(Resource.LicensingServiceSecurityProtocolHeader, Resource.LicensingServiceSecurityProtocol);

    var data = new RequestState(request, onFinished);
    // Returns at once; the rest runs in callbacks, so onFinished may be invoked on another thread
    // than the caller's.
    request.BeginGetRequestStream(GetRequestStreamCallback, data);

  }

  /// <summary>
  /// Any status not listed, such as UNEXPECTED_ERROR, gets the unknown-error message.
  /// </summary>
  public static string DescribeCredentialStatus(CredentialStatus status)
  {
      switch (status)
      {
          case CredentialStatus.DEMO_MODE_IS_DISABLED:
              return ImageResources.GetDemoModeDisabledMessage();
          case CredentialStatus.DIRECTION_IS_NOT_SUPPORTED:
              return ImageResources.GetDirectionNotSupportedMessage();
          case CredentialStatus.QUOTA_OVERUSED:
              return ImageResources.GetQuotaOverusedMessage();
          case CredentialStatus.OK:
              return ImageResources.GetOkMessage();
          default:
              return ImageResources.GetUnknownErrorMessage();
      }
  }

  /// <summary>
  /// Returns null rather than an empty array when there is no credential or it lacks company or
  /// email.
  /// </summary>
  public static SipCredential[] BuildCredentials(CredentialInfo credential)
  {
    if (credential == null)
    {
      return null;
    }

    var company = credential.GetCompany();
    var email   = credential.GetEmail();

    if (string.IsNullOrEmpty(company) || string.IsNullOrEmpty(email))
    {
      return null;  
    }

    var sipCredential = new SipCredential(company, email);

    return new[] {sipCredential};
  }

  public static SipContact CreateAccount(CredentialInfo credential)
  {
    Guard.ArgumentNotNull(credential, Resource.ArgumentCredentialInfoCannotBeNull);

    var clientId = credential.GetName();
    Guard.ArgumentNotNullOrWhiteString(clientId, Resource.ClientIDCannotBeNullOrEmpty);

    // A missing company becomes an empty display name so Trim does not throw.
    var callerDisplayName = credential.GetCompany() ?? string.Empty;
    var dialerOriginator  = new Sip.SipUri(callerDisplayName.Trim(), clientId.Trim());

    return new SipContact(dialerOriginator);
  }

  public static SipContact CreateAccountFromUri(Sip.SipUri operatorUser, CredentialInfo credential)
  {
    Guard.ArgumentNotNull(operatorUser, Resource.ArgumentSipUriCannotBeNull);
    Guard.ArgumentNotNull(credential, Resource.ArgumentCredentialInfoCannotBeNull);

    var clientId = credential.GetName();
    Guard.ArgumentNotNullOrWhiteString(clientId, Resource.ClientIDCannotBeNullOrEmpty);

    // The edition becomes the display name only when the operator URI has a user part.
    var callerDisplayName = string.IsNullOrEmpty(operatorUser.User) ? string.Empty : credential.GetEdition();
    var dialerOriginator  = new Sip.SipUri(callerDisplayName.Trim(), clientId.Trim());

    return new SipContact(dialerOriginator);
  }




  private static void GetRequestStreamCallback(IAsyncResult async)
  {
    var hwrd = async.AsyncState as RequestState;

    if (hwrd == null)
    {
      return;
    }

    Stream stream = null;
    try
    {
      stream = hwrd.GetRequest().EndGetRequestStream(async);
      // Nothing is written; closing the empty request stream completes the body before the
      // response is requested.
      stream.Flush();
      stream.Close();

      // Passing the same state on keeps the callback reachable in the response step.
      hwrd.GetRequest().BeginGetResponse(EndResponceCallback, hwrd);
    }
    catch (Exception)
    {
      var info = new CredentialInfo();
      info.SetStatus(CredentialStatus.UNEXPECTED_ERROR);
      hwrd.GetCallback()(info);
    }
    finally
    {
      if (stream != null)
      {
        // Errors from this repeated close are swallowed so cleanup cannot throw out of the
        // callback.
        try
        {
          stream.Flush();
          stream.Close();
        }
        catch
        { 
        }
      }
    }
  }

  private static void EndResponceCallback(IAsyncResult async)
  {
    var hwrd = async.AsyncState as RequestState;

    if (hwrd == null)
    {
      return;
    }

    Stream      stream = null;
    StreamReader sr     = null; 
    
    CredentialInfo info = null;

    try
    {
      // HttpWebRequest throws here for non-success HTTP statuses, so such replies also become
      // UNEXPECTED_ERROR.
      var response = (HttpWebResponse) hwrd.GetRequest().EndGetResponse(async);

      stream = response.GetResponseStream();
      
      sr = new StreamReader(stream);
      var contents = sr.ReadToEnd();
      info = CredentialInfo.Parse(contents);
    }
    catch (Exception)
    {
      info = new CredentialInfo();
      info.SetStatus(CredentialStatus.UNEXPECTED_ERROR);
    }
    finally
    {
      if (sr != null)
      {
        sr.Dispose();
      }

      if (stream != null)
      {
        stream.Dispose();
      }
    }

    // The callback runs after cleanup and outside the try, so an exception it throws is not turned
    // into UNEXPECTED_ERROR; info is null only if Parse returned null.
    if (info != null)
    {
      hwrd.GetCallback()(info);
    }
  }

  private static bool ValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
  {
    // Accepts a server certificate only when there are no SSL policy errors.
    return sslPolicyErrors == SslPolicyErrors.None;
  }
}
