/// <summary>
/// Holds the details of one call placed on a DialerLine and renders them as text. The caller,
/// callee, reason, extension, transfer flag, department and queue are plain settable values.
/// Callers fill the segment list through the live list that Segments returns. ToString treats that
/// list as ordered: the first segment's start is the call's start, and the last segment's end is
/// its finish. Output is built only from format strings looked up in StringTable by numeric id.
/// </summary>
internal sealed class CallRecord
{
    private readonly DialerLine _line;
    private string _caller;
    private string _callee;
    private string _reason;
    private string _extension;
    private bool _transferred;
    private string _department;
    private string _queue;
    private readonly System.Collections.Generic.List<TimeSegment> _segments = new System.Collections.Generic.List<TimeSegment>();

    public CallRecord(DialerLine line)
    {
        // The line is required, and construction fails fast rather than leaving a record with no
        // line attached.
        Voice2Phone.Library.Helpers.Guard.ArgumentNotNull(line, StringTable.Get(995268882));
        this._line = line;
    }

    public DialerLine Line()
    {
        return this._line;
    }
    public string Caller()
    {
        return this._caller;
    }

    public void Caller(string value)
    {
        this._caller = value;
    }

    public string Callee()
    {
        return this._callee;
    }

    public void Callee(string value)
    {
        this._callee = value;
    }

    public string Reason()
    {
        return this._reason;
    }

    public void Reason(string value)
    {
        this._reason = value;
    }

    public string Extension()
    {
        return this._extension;
    }

    public void Extension(string value)
    {
        this._extension = value;
    }

    /// <summary>
    /// This returns the internal list itself rather than a copy, so adding to it changes what
    /// ToString produces.
    /// </summary>
    public System.Collections.Generic.List<TimeSegment> Segments()
    {
        return this._segments;
    }

    public bool Transferred()
    {
        return this._transferred;
    }

    public void Transferred(bool value)
    {
        this._transferred = value;
    }

    public string Department()
    {
        return this._department;
    }

    public void Department(string value)
    {
        this._department = value;
    }

    public string Queue()
    {
        return this._queue;
    }

    public void Queue(string value)
    {
        this._queue = value;
    }

    public override string ToString()
    {
        System.Text.StringBuilder result = new System.Text.StringBuilder();

        // This stays empty when there are no segments; with an empty list both blocks below are
        // skipped and ToString returns an empty string.
        string recordId = string.Empty;
        if (this.Segments().Count != 0)
        {
            // A fresh Guid is made on every call, so two ToString calls on the same record never
            // share an id.
            recordId = System.Guid.NewGuid().ToString();

            result.AppendFormat(StringTable.Get(995264517), this.Transferred() ? StringTable.Get(995264557) : string.Empty, recordId);

            // The span runs from the first segment's start to the last segment's end, so gaps
            // between segments count. For example, a start of 10:00:00 and a last end of 10:05:30
            // give 0 hours, 5 minutes and 30 seconds.
            System.TimeSpan duration = this.Segments()[this.Segments().Count - 1].EndTime() - this.Segments()[0].StartTime();

            result.Append(StringTable.Get(995264571));

            // Only a multi-segment call adds these extra entries that reuse recordId, matching the
            // per-segment block further down.
            if (this.Segments().Count > 1)
            {
                result.AppendFormat(StringTable.Get(995264576), recordId);
                result.AppendFormat(StringTable.Get(995265434), recordId);
            }

            result.Append(StringTable.Get(995265533));
            result.AppendFormat(StringTable.Get(995265521), this.Caller(), this.Callee());

            result.AppendFormat(StringTable.Get(995265332),
                this.Segments()[0].StartTime().ToString(StringTable.Get(995265180)),
                string.Format(StringTable.Get(995265172), duration.Hours, duration.Minutes, duration.Seconds),
                this.Segments()[this.Segments().Count - 1].Text(),
                string.IsNullOrEmpty(this.Extension()) ? string.Empty : string.Format(StringTable.Get(995265186), this.Extension()),
                this.Reason());

            result.Append(StringTable.Get(995265233));
        }

        // A single segment is already fully described by the summary, so per-segment entries
        // appear only for two or more.
        if (this.Segments().Count > 1)
        {
            int segmentIndex = 0;
            foreach (TimeSegment segment in this.Segments())
            {
                System.TimeSpan duration = segment.EndTime() - segment.StartTime();

                // Each entry carries the shared recordId and a zero-based index, so three segments
                // produce indices 0, 1 and 2.
                result.AppendFormat(StringTable.Get(995265253), recordId, segmentIndex, this.Transferred() ? StringTable.Get(995264557) : string.Empty);

                result.AppendFormat(StringTable.Get(995265042),
                    segment.StartTime().ToString(StringTable.Get(995265180)),
                    string.Format(StringTable.Get(995265172), duration.Hours, duration.Minutes, duration.Seconds),
                    segment.Text());

                result.Append(StringTable.Get(995265233));

                segmentIndex++;
            }
        }
        return result.ToString();
    }
}
