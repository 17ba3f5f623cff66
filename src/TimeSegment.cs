/// <summary>
/// Holds a text label with start and end times. CallRecord subtracts StartTime from EndTime to get
/// each segment's duration. Unset times keep DateTime's default value.
/// </summary>
public sealed class TimeSegment
{
    private string _text;
    private System.DateTime _startTime;
    private System.DateTime _endTime;

    public TimeSegment()
    {
    }

    public string Text()
    {
        return this._text;
    }

    public void Text(string value)
    {
        this._text = value;
    }

    public System.DateTime StartTime()
    {
        return this._startTime;
    }

    public void StartTime(System.DateTime value)
    {
        this._startTime = value;
    }

    public System.DateTime EndTime()
    {
        return this._endTime;
    }

    public void EndTime(System.DateTime value)
    {
        this._endTime = value;
    }
}
