namespace AutoDialerOperator
{
    /// <summary>
    /// Command-line keys (lower case, as Program compares them), the instance name, the licensing
    /// address (from the settings), registry names and the attribute names of the licensing server's answer.
    /// </summary>
    internal static class Constants
    {
        public const string ServerKey = "serverkey";
        public const string DisableCredentialProvider = "disablecredentialprovider";
        public const string DisableUpdatesCheck = "disableupdatescheck";
        public const string EntryTrialKey = "entrytrialkey";

        public const string InstanceName = "AutoDialerOperator";

        public static string LicensingRootUrl
        {
            get { return Properties.Settings.Default.LicensingRootUrl; }
        }

        public const string RemoteActivationRegPath = @"Software\AutoDialerOperator";
        public const string IsRegisteredRegKey = "IsRegistered";
        public const string CurrentDateTimeStamp = "CurrentDateTimeStamp";
        public const string CacheDateTimeStamp = "CacheDateTimeStamp";

        public const string AttrSerialNo = "SerialNo";
        public const string AttrTrueSerialNo = "TrueSerialNo";
        public const string AttrOSSerialNo = "OSSerialNo";
        public const string AttrVersion = "Version";
        public const string AttrStatus = "Status";
        public const string WebValidatorUrl = "WebValidatorUrl";
    }
}
