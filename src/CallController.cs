using System;
using System.Threading;
using Voice2Phone.Library.Helpers;

/// <summary>
/// 一回線の架電を状態遷移で制御する。
/// </summary>
internal sealed class CallController
{
    /// <summary>
    /// 状態が変わったときのハンドラ。
    /// </summary>
    private EventHandler<EventArgs> stateChanged;

    /// <summary>
    /// 架電が終わったときのハンドラ。
    /// </summary>
    private EventHandler<EventArgs> finished;

    /// <summary>
    /// セッションのホスト。
    /// </summary>
    private readonly SessionHost host;

    /// <summary>
    /// 同期オブジェクト。
    /// </summary>
    private readonly object syncRoot;

    /// <summary>
    /// 架電する回線。
    /// </summary>
    private readonly DialerLine line;

    /// <summary>
    /// セッション。
    /// </summary>
    private readonly Session session;

    /// <summary>
    /// 現在の状態。
    /// </summary>
    private StateBase state;

    /// <summary>
    /// 発生したエラー。
    /// </summary>
    private Exception error;

    /// <summary>
    /// 直前の顧客の通話状態。
    /// </summary>
    private CallState lastCallState = CallState.Idle;

    /// <summary>
    /// 通話の状態文字列。
    /// </summary>
    private string statusText = string.Empty;

    /// <summary>
    /// 新しいインスタンスを初期化する。
    /// </summary>
    /// <param name="host">セッションのホスト。</param>
    /// <param name="session">セッション。</param>
    /// <param name="line">架電する回線。</param>
    /// <param name="syncRoot">同期オブジェクト。</param>
    public CallController(SessionHost host, Session session, DialerLine line, object syncRoot)
    {
        Guard.ArgumentNotNull(host, StringTable.GetString(995268905));
        Guard.ArgumentNotNull(session, StringTable.GetString(995268555));
        Guard.ArgumentNotNull(line, StringTable.GetString(995268882));
        Guard.ArgumentNotNull(syncRoot, StringTable.GetString(995269444));
        state = new ReadyState(ResultStatus.Ready);
        state.AddTransition(new EventHandler<TransitionEventArgs>(OnStateTransition));
        state.AddFinished(new EventHandler<EventArgs>(OnStateFinished));
        this.syncRoot = syncRoot;
        this.line = line;
        this.session = session;
        this.host = host;
        this.host.ContextManager().AddHandler(new EventHandler<CallEventArgs>(OnCallStateChanged));
        this.host.ContextManager().AddStatusHandler(new EventHandler<CallEventArgs>(OnCallStatusChanged));
        this.host.ContextManager().AddHandler(new EventHandler<CallErrorEventArgs>(OnCallError));
    }

    /// <summary>
    /// 状態が変わったときのハンドラを追加する。
    /// </summary>
    /// <param name="handler">ハンドラ。</param>
    public void AddStateChanged(EventHandler<EventArgs> handler)
    {
        EventHandler<EventArgs> seen = stateChanged;
        EventHandler<EventArgs> expected;
        do
        {
            expected = seen;
            EventHandler<EventArgs> combined = (EventHandler<EventArgs>)Delegate.Combine(expected, handler);
            seen = Interlocked.CompareExchange(ref stateChanged, combined, expected);
        }
        while (seen != expected);
    }

    /// <summary>
    /// 状態が変わったときのハンドラを削除する。
    /// </summary>
    /// <param name="handler">ハンドラ。</param>
    public void RemoveStateChanged(EventHandler<EventArgs> handler)
    {
        EventHandler<EventArgs> seen = stateChanged;
        EventHandler<EventArgs> expected;
        do
        {
            expected = seen;
            EventHandler<EventArgs> remaining = (EventHandler<EventArgs>)Delegate.Remove(expected, handler);
            seen = Interlocked.CompareExchange(ref stateChanged, remaining, expected);
        }
        while (seen != expected);
    }

    /// <summary>
    /// 架電が終わったときのハンドラを追加する。
    /// </summary>
    /// <param name="handler">ハンドラ。</param>
    public void AddFinished(EventHandler<EventArgs> handler)
    {
        EventHandler<EventArgs> seen = finished;
        EventHandler<EventArgs> expected;
        do
        {
            expected = seen;
            EventHandler<EventArgs> combined = (EventHandler<EventArgs>)Delegate.Combine(expected, handler);
            seen = Interlocked.CompareExchange(ref finished, combined, expected);
        }
        while (seen != expected);
    }

    /// <summary>
    /// 架電が終わったときのハンドラを削除する。
    /// </summary>
    /// <param name="handler">ハンドラ。</param>
    public void RemoveFinished(EventHandler<EventArgs> handler)
    {
        EventHandler<EventArgs> seen = finished;
        EventHandler<EventArgs> expected;
        do
        {
            expected = seen;
            EventHandler<EventArgs> remaining = (EventHandler<EventArgs>)Delegate.Remove(expected, handler);
            seen = Interlocked.CompareExchange(ref finished, remaining, expected);
        }
        while (seen != expected);
    }

    /// <summary>
    /// 現在の状態を返す。
    /// </summary>
    /// <returns>現在の状態。</returns>
    public ResultStatus GetState()
    {
        return state.GetStatus();
    }

    /// <summary>
    /// 発生したエラーを返す。
    /// </summary>
    /// <returns>エラー。なければ null。</returns>
    public Exception GetError()
    {
        return error;
    }

    /// <summary>
    /// 通話の状態文字列を返す。
    /// </summary>
    /// <returns>状態文字列。</returns>
    public string GetStatusText()
    {
        return statusText;
    }

    /// <summary>
    /// 架電を開始する。
    /// </summary>
    public void Start()
    {
        lock (syncRoot)
        {
            StateBase current = state;
            if (current == null || current.GetStatus() != ResultStatus.Ready)
            {
                throw new InvalidOperationException();
            }

            try
            {
                StateArgs args = new StateArgs(GetLine(), host, session, null, 0);
                current.Start(args);
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
        }
    }

    /// <summary>
    /// 架電を取り消す。
    /// </summary>
    public void Cancel()
    {
        StateBase current = state;
        if (current != null)
        {
            current.Cancel();
        }
    }

    /// <summary>
    /// 架電する回線を返す。
    /// </summary>
    /// <returns>回線。</returns>
    public DialerLine GetLine()
    {
        return line;
    }

    /// <summary>
    /// 通話中であれば、通話を次の段階へ進める。
    /// </summary>
    public void Advance()
    {
        TalkState talk = state as TalkState;
        if (talk == null)
        {
            return;
        }

        try
        {
            talk.Proceed();
        }
        catch (Exception ex)
        {
            Fail(ex);
        }
    }

    /// <summary>
    /// 状態が変わったことを通知する。
    /// </summary>
    /// <param name="e">イベント データを格納している System.EventArgs。</param>
    protected void OnStateChanged(EventArgs e)
    {
        EventHelper.Fire(stateChanged, this, e);
    }

    /// <summary>
    /// 架電が終わったことを通知する。
    /// </summary>
    /// <param name="e">イベント データを格納している System.EventArgs。</param>
    protected void OnFinished(EventArgs e)
    {
        EventHelper.Fire(finished, this, e);
    }

    /// <summary>
    /// 顧客の通話状態が変わると実行される。
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト。</param>
    /// <param name="e">イベント データ。</param>
    private void OnCallStateChanged(object sender, CallEventArgs e)
    {
        if (e == null)
        {
            return;
        }

        SipContext context = e.GetContext();
        if (context == null || !ReferenceEquals(context.GetLine(), GetLine()))
        {
            return;
        }

        lock (syncRoot)
        {
            try
            {
                StateBase current = state;
                if (current != null)
                {
                    current.HandleEvent(context.GetState(), lastCallState);
                    lastCallState = context.GetState();
                }
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
        }
    }

    /// <summary>
    /// 通話の状態文字列が変わると実行される。
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト。</param>
    /// <param name="e">イベント データ。</param>
    private void OnCallStatusChanged(object sender, CallEventArgs e)
    {
        if (e == null)
        {
            return;
        }

        SipContext context = e.GetContext();
        if (context == null || !ReferenceEquals(context.GetLine(), GetLine()))
        {
            return;
        }

        lock (syncRoot)
        {
            StateBase current = state;
            if (current == null)
            {
                return;
            }

            try
            {
                statusText = context.GetStatusText();
                current.HandleStatus(context.GetStatusText());
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
        }
    }

    /// <summary>
    /// 通話でエラーが発生すると実行される。
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト。</param>
    /// <param name="e">イベント データ。</param>
    private void OnCallError(object sender, CallErrorEventArgs e)
    {
        if (e == null)
        {
            return;
        }

        Exception callError = e.GetError();
        if (callError == null)
        {
            return;
        }

        SipContext context = e.GetContext();
        if (context == null || !ReferenceEquals(context.GetLine(), GetLine()))
        {
            return;
        }

        lock (syncRoot)
        {
            if (Interlocked.CompareExchange(ref error, callError, null) == null)
            {
                OnStateChanged(EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// 最初のエラーを記録し、現在の状態を強制終了する。
    /// </summary>
    /// <param name="ex">発生した例外。</param>
    private void Fail(Exception ex)
    {
        Interlocked.CompareExchange(ref error, ex, null);
        try
        {
            StateBase current = state;
            if (current != null)
            {
                current.Terminate();
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// 状態が次の状態への遷移を求めると実行される。
    /// </summary>
    /// <param name="sender">遷移を求めた状態。</param>
    /// <param name="e">イベント データ。</param>
    private void OnStateTransition(object sender, TransitionEventArgs e)
    {
        lock (syncRoot)
        {
            if (!ReferenceEquals(sender, state))
            {
                ReleaseStates(new StateBase[] { e.GetNextState(), sender as StateBase });
                return;
            }

            if (e.GetError() != null)
            {
                Fail(e.GetError());
                return;
            }

            ResultStatus previousStatus = e.GetNextState().GetStatus();
            StateBase previous = Interlocked.Exchange(ref state, e.GetNextState());
            if (previous != null)
            {
                previousStatus = previous.GetStatus();
                ReleaseStates(new StateBase[] { previous });
            }

            try
            {
                if (state is CompletedState)
                {
                    host.ContextManager().RemoveHandler(new EventHandler<CallEventArgs>(OnCallStateChanged));
                    host.ContextManager().RemoveStatusHandler(new EventHandler<CallEventArgs>(OnCallStatusChanged));
                    host.ContextManager().RemoveHandler(new EventHandler<CallErrorEventArgs>(OnCallError));
                }

                if (previous == null || previousStatus != state.GetStatus())
                {
                    OnStateChanged(EventArgs.Empty);
                }

                StateArgs args = new StateArgs(GetLine(), host, session, e.GetContext(), e.GetAttempt());
                state.AddTransition(new EventHandler<TransitionEventArgs>(OnStateTransition));
                state.AddFinished(new EventHandler<EventArgs>(OnStateFinished));
                state.Start(args);
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
        }
    }

    /// <summary>
    /// 状態が終わると実行される。
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト。</param>
    /// <param name="e">イベント データを格納している System.EventArgs。</param>
    private void OnStateFinished(object sender, EventArgs e)
    {
        OnFinished(EventArgs.Empty);
    }

    /// <summary>
    /// 状態のハンドラを外して破棄する。
    /// </summary>
    /// <param name="states">破棄する状態。</param>
    private void ReleaseStates(StateBase[] states)
    {
        if (states == null)
        {
            return;
        }

        foreach (StateBase item in states)
        {
            if (item != null)
            {
                item.RemoveTransition(new EventHandler<TransitionEventArgs>(OnStateTransition));
                item.RemoveFinished(new EventHandler<EventArgs>(OnStateFinished));
                item.Dispose();
            }
        }
    }
}
