using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using AutoDialerOperator;
using AutoDialerOperator.Licensing;
using AutoDialerOperator.Properties;
using LicenseServer;
using Microsoft.Win32;
using Voice2Phone.Library.Helpers;
using Xunit;

// The licence state, the settings and the registry key are process-wide: run these alone.
[CollectionDefinition("Licence", DisableParallelization = true)]
public sealed class LicenceCollection
{
}

[Collection("Licence")]
public sealed class LicenceTests : IDisposable
{
    private readonly string savedRoot = Settings.Default.LicensingRootUrl;
    private readonly bool keyExisted;
    private readonly string[] touchedNames;
    private readonly object[] savedValues;

    public LicenceTests()
    {
        this.touchedNames = new[] { Constants.IsRegisteredRegKey, StampName(Constants.CurrentDateTimeStamp), StampName(Constants.CacheDateTimeStamp) };
        this.savedValues = new object[this.touchedNames.Length];
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Constants.RemoteActivationRegPath))
        {
            this.keyExisted = key != null;
            for (int i = 0; key != null && i < this.touchedNames.Length; i++)
                this.savedValues[i] = key.GetValue(this.touchedNames[i]);
        }
        PointAt(FreePort());
    }

    public void Dispose()
    {
        Settings.Default["LicensingRootUrl"] = this.savedRoot;
        // A refused launch would make the next main window end the process.
        LicenseValidator.RefreshNetworkAllowance();
        if (!this.keyExisted)
        {
            Registry.CurrentUser.DeleteSubKeyTree(Constants.RemoteActivationRegPath, false);
            return;
        }
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Constants.RemoteActivationRegPath))
        {
            for (int i = 0; i < this.touchedNames.Length; i++)
            {
                if (this.savedValues[i] == null)
                    key.DeleteValue(this.touchedNames[i], false);
                else
                    key.SetValue(this.touchedNames[i], this.savedValues[i]);
            }
        }
    }

    [Fact]
    public void LaunchIsAllowedWithNoServerAndRefusedByTheLicenceServer()
    {
        LicenseValidator.RefreshNetworkAllowance();
        Assert.True(LicenseValidator.IsNetworkAllowed());

        int port = FreePort();
        using (new RefusingLicenseServer(port))
        {
            PointAt(port);
            LicenseValidator.RefreshNetworkAllowance();
        }
        Assert.False(LicenseValidator.IsNetworkAllowed());
    }

    [Fact]
    public void ServerKeyRefusedByTheLicenceServerGivesTheRefusalMessageAndNoSession()
    {
        CredentialStatus refusal = (CredentialStatus)Enum.Parse(typeof(CredentialStatus), RefusingLicenseServer.RefusalStatus);
        int port = FreePort();
        using (new RefusingLicenseServer(port))
        {
            PointAt(port);
            Assert.Equal(refusal, RequestLicense("key").GetStatus());

            ApplicationException refused = Assert.Throws<ApplicationException>(() => ContactData.SetServerKey("key"));
            Assert.Equal(new ApplicationException(LicenseService.DescribeCredentialStatus(refusal)).Message, refused.Message);
        }
        Assert.Null(SessionManager.GetCurrentSession());
    }

    [Fact]
    public void ServerKeyWithNoServerGivesTheUnexpectedErrorAndNoSession()
    {
        Assert.Equal(CredentialStatus.UNEXPECTED_ERROR, RequestLicense("key").GetStatus());

        ApplicationException refused = Assert.Throws<ApplicationException>(() => ContactData.SetServerKey("key"));
        Assert.Equal(new ApplicationException(LicenseService.DescribeCredentialStatus(CredentialStatus.UNEXPECTED_ERROR)).Message, refused.Message);
        Assert.Null(SessionManager.GetCurrentSession());
    }

    [Fact]
    public void OfflineTrialRunsForThreeDaysFromTheCacheDateAndStampsTheCurrentDate()
    {
        SetValue(Constants.IsRegisteredRegKey, "trialkey");
        WriteStamp(Constants.CacheDateTimeStamp, DateTime.Now.AddDays(-1));
        WriteStamp(Constants.CurrentDateTimeStamp, DateTime.Now.AddHours(-12));
        DateTime before = DateTime.Now;

        LicenseValidator.CheckTrial();

        Assert.False(LicenseValidator.IsLicensed());
        DateTime stamped = ReadStamp(Constants.CurrentDateTimeStamp);
        Assert.InRange(stamped, before, DateTime.Now);

        WriteStamp(Constants.CacheDateTimeStamp, DateTime.Now.AddDays(-4));
        LicenseValidator.CheckTrial();
        Assert.True(LicenseValidator.IsLicensed());
    }

    [Fact]
    public void OfflineTrialWithTheClockSetBackIsRefused()
    {
        WriteStamp(Constants.CacheDateTimeStamp, DateTime.Now.AddDays(-1));
        WriteStamp(Constants.CurrentDateTimeStamp, DateTime.Now.AddHours(-12));
        LicenseValidator.ValidateTrialKey("trialkey");
        Assert.False(LicenseValidator.IsLicensed());

        WriteStamp(Constants.CurrentDateTimeStamp, DateTime.Now.AddDays(1));
        LicenseValidator.ValidateTrialKey("trialkey");
        Assert.True(LicenseValidator.IsLicensed());
    }

    private static CredentialInfo RequestLicense(string key)
    {
        CredentialInfo answer = null;
        using (ManualResetEvent answered = new ManualResetEvent(false))
        {
            LicenseService.RequestLicense(key, info => { answer = info; answered.Set(); });
            Assert.True(answered.WaitOne(30000));
        }
        return answer;
    }

    private static int FreePort()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    private static void PointAt(int port)
    {
        Settings.Default["LicensingRootUrl"] = "http://127.0.0.1:" + port + "/";
    }

    // LicenseValidator keeps each date under MD5(name + machine id), as ticks XOR the MAC address.
    private static string StampName(string name)
    {
        using (MD5 md5 = MD5.Create())
        {
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(name + NetworkHelper.MachineId));
            return BitConverter.ToString(hash).ToLower().Replace("-", string.Empty);
        }
    }

    private static void WriteStamp(string name, DateTime value)
    {
        SetValue(StampName(name), (value.Ticks ^ NetworkHelper.MacAddr).ToString());
    }

    private static DateTime ReadStamp(string name)
    {
        return new DateTime(long.Parse(LicenseValidator.ReadRegistryValue(StampName(name))) ^ NetworkHelper.MacAddr);
    }

    private static void SetValue(string name, string value)
    {
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Constants.RemoteActivationRegPath))
            key.SetValue(name, value);
    }
}
