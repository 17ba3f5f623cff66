/*
 * Keeps two process-wide flags, one read by IsLicensed and one by IsNetworkAllowed, and updates
 * them from web calls and from values stored under the current user's registry. CheckLicense and
 * ValidateTrialKey query the credential page through GetStatuses. They store keys and obscured
 * timestamps through the HKCU helpers and route every change of the registered flag through
 * ValidatorRegistered, which raises statusChanged. Timestamps are written under MD5-derived value
 * names and XORed with the MAC address. ValidateTrialKey compares them to decide how long the
 * program may run while the server cannot be reached.
 */
using System;
using System.Net;
using System.Threading;
using AutoDialerOperator;
using AutoDialerOperator.Licensing;
using Microsoft.Win32;
using Voice2Phone.Library.Helpers;
using Application = AutoDialerOperator.Voice2Phone.Services.Application;

internal static class LicenseValidator
{
    #region Private Members
    private static EventHandler<EventArgs> statusChanged;
    /// <summary>
    /// Both flags start true, so each reports true until one of the check methods has run.
    /// </summary>
    private static bool _isRegistered = true;
    private static bool _isAllowedToLaunch = true;
    #endregion

    #region Public Methods
    public static bool IsLicensed()
    {
        return _isRegistered;
    }

    public static bool IsNetworkAllowed()
    {
        return _isAllowedToLaunch;
    }

    /// <summary>
    /// Check the AllowLaunch Flag
    /// </summary>
    public static void RefreshNetworkAllowance()
    {
        try
        {
            // A new proxy is built on every call. Its 15-second timeout bounds how long this call
            // can block.
            Application service = new Application
            {
                Timeout = 15000, // 15 seconds, we don't want the user to wait too long
                Url = Constants.LicensingRootUrl + "/Services/Application.asmx"
            };

            _isAllowedToLaunch = service.AllowLaunch(NetworkHelper.MachineId);
        }
        catch(Exception)
        {
            // Any failure, including a timeout, leaves launching allowed.
            _isAllowedToLaunch = true;
        }
    }

    public static bool CheckLicense(string appId)
    {
        Guard.ArgumentNotNullOrWhiteString(appId, "CompileConstants.AppId");

       // The query carries the app id in a and the machine id in m. ValidateTrialKey sends the
       // trial key in t instead.
       var url = string.Format("{0}Services/Credential.aspx?a={1}&m={2}", Constants.LicensingRootUrl, appId, NetworkHelper.MachineId);

        // A null status means the request failed in any way, not only a timeout. GetStatuses turns
        // every exception into null.
        var status = GetStatuses(url);
        // On failure this sets the flag read by IsLicensed to true and still returns false.
        if (status == null)
        {
            // It was a timeout or couldn't connect to the server
            ValidatorRegistered(true);
            return false;
        }

        if (status.IsActive())
        {
            // Save if registered for next time, so we don't have to try to
            // connect to the server when we don't need to. Only do so if on valid state
            ValidatorWriteHKCU(Constants.IsRegisteredRegKey, appId);
            ValidatorRegistered(false);
        }

        // An inactive status writes nothing and leaves the flag unchanged.
        return status.IsActive();
    }

    public static void CheckTrial()
    {
        var trialKey = ReadRegistryValue(Constants.IsRegisteredRegKey);
        ValidateTrialKey(trialKey);
    }

    public static void ValidateTrialKey(string trialKey)
    {
        try
        {
            // Returns MinValue when the value is missing or unreadable, so the write below always
            // happens on a first run.
            var curTime = ReadHKCUDateTime(Constants.CurrentDateTimeStamp);
            var now = DateTime.Now;

            // Set current date time only when timestamp saved in the registry is lesser than current date
            // This will prevent the method from setting the current datetime all the time an instance of
            // the application is launched
            if (curTime < now)
            {
                // The stored stamp therefore only moves forward and ends up holding the latest
                // time any run observed.
                WriteHKCU(Constants.CurrentDateTimeStamp, now);
            }

            // With no stored key there is no server call, and the registered flag is set to true.
            if (string.IsNullOrEmpty(trialKey))
            {
                ValidatorRegistered(true);
                return;
            }

            var url = string.Format("{0}Services/Credential.aspx?t={1}&m={2}",
                                    Constants.LicensingRootUrl,
                                    trialKey,
                                    NetworkHelper.MachineId);

            // An answer that is not active leaves the flag as it is. Only a null status, meaning
            // no answer, reaches the offline checks.
            var status = GetStatuses(url);
            if (status != null && status.IsActive())
            {
                // The credential provider was validated from the server so write the key to the
                // registry for future references. 
                // Save if registered for next time, so we don't have to try to
                // connect to the server when we don't need to
                ValidatorWriteHKCU(Constants.IsRegisteredRegKey, trialKey);
                // Also, cache the current system date, so the next call to this method will validated cached data
                WriteHKCU(Constants.CacheDateTimeStamp, now);
                ValidatorRegistered(false);
            }
            else if (status == null)
            {
                // This is the time of the last successful server validation, written in the branch
                // above.
                var savedDateTime = ReadHKCUDateTime(Constants.CacheDateTimeStamp);
                // min value would be if the key fails to query for some reason
                var minVal = DateTime.MinValue;
                // The or may seem to be redundant but it is wise to put it
                // at the same time.
                // 1. First, if the saved datetime is the same as the min val, then
                // it is red flag. Something wrong happened
                // 2. Second, saved time field is greater than current time, which is
                // impossible since this value was saved earlier than current time.
                // Any value that is saved before will be less than any value that is
                // saved now, so something is wrong here
                // 3. Third, saved time field is greater than the stored current time stamp, for the same rule as stated
                //    in the previous line only much less obvious.
                if (minVal.Equals(savedDateTime) || curTime > now || savedDateTime > now || savedDateTime > curTime)
                {
                    // no connection, could security broke would be more logical
                    ValidatorRegistered(true);
                }
                else
                {
                    // no connection, give 3 days to run on trial, otherwise,
                    // it will say "sorry, your trial has expired."
                    var isRegistered = savedDateTime.AddDays(3) > now;
                    // Worked example: the cache was written two days ago, so adding three days
                    // gives a time one day ahead of now. isRegistered is true and the flag is set
                    // to false. At four days the sum lies in the past and the flag is set to true.
                    ValidatorRegistered(!isRegistered);
                }
            }
        }
        catch
        {
            // Any exception sets the flag to true, including a stored tick count outside the range
            // that DateTime accepts.
            ValidatorRegistered(true);
        }
    }

    public static void AddStatusChanged(EventHandler<EventArgs> value)
    {
        // Delegates are immutable, so adding a handler builds a new delegate. CompareExchange
        // publishes it only if no other thread replaced the field since it was read; otherwise the
        // loop retries with the newer value, so no concurrent subscription is lost.
        EventHandler<EventArgs> handler = statusChanged;
        EventHandler<EventArgs> original;
        do
        {
            original = handler;
            EventHandler<EventArgs> newHandler = original + value;
            handler = Interlocked.CompareExchange(ref statusChanged, newHandler, original);
        } while (handler != original);
    }

    public static void RemoveStatusChanged(EventHandler<EventArgs> value)
    {
        EventHandler<EventArgs> handler = statusChanged;
        EventHandler<EventArgs> original;
        do
        {
            original = handler;
            // Removing a handler that is not subscribed leaves the delegate unchanged. The
            // exchange then still succeeds, and the loop ends.
            EventHandler<EventArgs> removedHandler = original - value;
            handler = Interlocked.CompareExchange(ref statusChanged, removedHandler, original);
        } while (handler != original);
    }

    /// <summary>
    /// Read value from the application's registry key under HKCU
    /// </summary>
    public static string ReadRegistryValue(string regName)
    {
        Guard.ArgumentNotNullOrWhiteString(regName, "regName");

        // Opened read-only. Both a missing key and a missing value give an empty string, never
        // null.
        var key = Registry.CurrentUser.OpenSubKey(Constants.RemoteActivationRegPath, false);
        if (key == null) return string.Empty;

        try
        {
            var o = key.GetValue(regName);
            return o != null ? o.ToString() : string.Empty;
        }
        finally
        {
            if (key != null) key.Close();
        }
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Get credential status from server using the given URL
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    private static ActivationResponse GetStatuses(string url)
    {
        try
        {
            // Get
            var request = (HttpWebRequest)WebRequest.Create(url);
            // Any HTTP error status makes GetResponse throw WebException, so the callers treat an
            // error reply the same as no connection.
            request.Method = "GET";
            // A 30-second request timeout, twice the allowance call's.
            request.Timeout = 30000; // 30 seconds
            request.ContentLength = 0;
            var response = (HttpWebResponse)request.GetResponse();

            return new ActivationResponse(response);
        }
        catch
        {
            // connection not successful. just return null
            return null;
        }
    }

    /// <summary>
    /// The event fires only when the value actually changes, so a repeated check with the same
    /// outcome stays silent. The sender is a fresh object, not this class.
    /// </summary>
    private static void ValidatorRegistered(bool value)
    {
        bool oldVal = _isRegistered;
        _isRegistered = value;
        if(oldVal != _isRegistered)
        {
            EventHelper.Fire(statusChanged, new object(), EventArgs.Empty);
        }
    }
    
    /// <summary>
    /// Write string to the application's registry key under HKCU
    /// </summary>
    private static void ValidatorWriteHKCU(string regName, string regValue)
    {
        Guard.ArgumentNotNullOrWhiteString(regName, "regName");
        Guard.ArgumentNotNullOrWhiteString(regValue, "regValue");

        // Opened writable, and created below if missing, so the first write after install
        // succeeds.
        RegistryKey regKey = Registry.CurrentUser.OpenSubKey(Constants.RemoteActivationRegPath, true); // true, need to write to key

        try
        {
            if(regKey == null)
                regKey = Registry.CurrentUser.CreateSubKey(Constants.RemoteActivationRegPath);

            if(regKey != null)
            {
                /* write value*/
                regKey.SetValue(regName, regValue);
            }
        }
        finally
        {
            if (regKey != null) regKey.Close();
        }
    }

    private static void WriteHKCU(string regName, DateTime regValue)
    {
        Guard.ArgumentNotNullOrWhiteString(regName, "regName");

        try
        {
        // The stored value name is a hash of the logical name plus the machine id, so the same
        // logical name maps to a different value name on another machine.
        var asStr = HashRegName(regName);

            if (string.IsNullOrEmpty(asStr)) return;

            // Any date saved as HKCU value would just be the current date XOr'ed the MAC address
            // this would prevent hackers from setting the current system date to before the date found in the registry
            var dateTicks = regValue.Ticks ^ NetworkHelper.MacAddr;
            // The ticks are stored as a decimal string through the same writer used for keys.
            ValidatorWriteHKCU(asStr, dateTicks.ToString());
        }
        catch(Exception)
        {
        }
    }

    private static DateTime ReadHKCUDateTime(string regName)
    {
        Guard.ArgumentNotNullOrWhiteString(regName, "regName");

        // Compute the unique name
        var asStr = HashRegName(regName);

        // Every failure path returns MinValue, which ValidateTrialKey checks against the cache
        // stamp.
        if (string.IsNullOrEmpty(asStr)) return DateTime.MinValue;
        // Use the modified name to read the value
        var asStr2 = ReadRegistryValue(asStr);
        if (string.IsNullOrEmpty(asStr2)) return DateTime.MinValue;

        // If Convert fail, return minimum value
        long outVal;
        if (!long.TryParse(asStr2, out outVal)) return DateTime.MinValue;

        // It was saved XOr'ed with MAC address so
        // XOr again to get the original date
        outVal ^= NetworkHelper.MacAddr;

        // Return the value
        return new DateTime(outVal);
    }

    /// <summary>
    /// Get MD5 hashed string of the given string concatenated with the machine id
    /// </summary>
    /// <param name="regName"></param>
    /// <returns></returns>
    private static string HashRegName(string regName)
    {
        Guard.ArgumentNotNullOrWhiteString(regName, "regName");

        System.Security.Cryptography.MD5CryptoServiceProvider md5 =
            new System.Security.Cryptography.MD5CryptoServiceProvider();

        var target = regName + NetworkHelper.MachineId;
        // The 16-byte hash becomes 32 lowercase hex characters once BitConverter's dashes are
        // removed.
        var asBytes = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(target));
        return BitConverter.ToString(asBytes).ToLower().Replace("-", string.Empty);
    }
    #endregion
}
