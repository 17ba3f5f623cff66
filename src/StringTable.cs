using System.Globalization;

/// <summary>
/// The program's string table. This is a stand-in that decodes nothing: every id gives back its own
/// decimal digits, the same each time. Get and GetString are the one lookup under two names.
/// </summary>
internal static class StringTable
{
    public static string Get(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }

    public static string GetString(int id)
    {
        return Get(id);
    }

    public static string CsvFileFilter
    {
        get { return "CSV files (*.csv)|*.csv|All files (*.*)|*.*"; }
    }

    public static string SessionUnavailableMsg
    {
        get { return "SessionUnavailableMsg"; }
    }

    public static string SerializationExceptionMsg
    {
        get { return "SerializationExceptionMsg"; }
    }
}
