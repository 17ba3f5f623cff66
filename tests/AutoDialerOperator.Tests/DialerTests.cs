using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AutoDialerOperator.Data.Entities;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[Collection("Dialer")]
public class DialerTests : IDisposable
{
    readonly SipPeer peer = new SipPeer(0, new[] { "100=answer", "200=ring", "300=ring:0:486", "400=silent", "500=reject:486" });
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dialer-" + Guid.NewGuid().ToString("N"))).FullName;

    public DialerTests()
    {
        SessionManager.SetCurrentSession(new Session(new SipContact(new Sip.SipUri("operator", "127.0.0.1:" + peer.GetPort())), null));
    }

    public void Dispose()
    {
        SessionManager.SetCurrentSession(null);
        peer.Dispose();
        Directory.Delete(dir, true);
    }

    [Fact]
    public void StartGivesEachNumberItsDispositionInItsRowAndTheLogAndCompletesOnce()
    {
        string csv = List("200,Ann\n300,Bob\n400,Cid\n");
        CallListPresenter page = ListPageTests.Open(csv);
        Settings(1, 0, 1);
        LoggingEntity logging = ContactData.Default.GetLoggingEntity();
        logging.AcceptChanges = true;
        logging.FileName = Path.Combine(dir, "calls.log");
        logging.OverwriteFile = true;
        int completions = 0;
        CallEngine.Instance.AddCompleted(delegate { completions++; });
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

        using (Timer ok = AnswerOk())
        {
            page.StartCalls();
            Assert.True(CallEngine.Instance.IsRunning);
            Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return completions > 0 && !page.GetView().PopupRequested; }, 30000));
        }

        Assert.Equal(new[] { "CompletedUnAnswered", "CompletedRejected", "CompletedUnDelivered" }, ContactData.Default.Select(r => r.HeaderDisposition).ToArray());
        Assert.Equal(string.Format(ImageResources.SynthesisStatusChanged, 100), page.GetView().CountText);
        Assert.Equal(3, File.ReadAllLines(logging.FileName).Length);
        Assert.Equal(1, completions);
        Assert.False(CallEngine.Instance.IsRunning);
    }

    [Fact]
    public void CommandLineStartRunsTheLoadedListAtOnce()
    {
        string csv = List("500,Dee\n");
        ListPageTests.Open(csv);
        Settings(1, 0, 1);
        ContactData.Default.GetLoggingEntity().AcceptChanges = false;
        int completions = 0;
        CallEngine.Instance.AddCompleted(delegate { completions++; });
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

        using (AnswerOk())
        {
            ListPageTests.main.LoadPageData(csv, true);
            Assert.True(CallEngine.Instance.IsRunning);
            Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return completions > 0; }, 30000));
        }

        Assert.Equal("CompletedUnDelivered", ContactData.Default.Single().HeaderDisposition);
        Assert.Equal(new[] { SipContext.InviteMethod + " 500" }, peer.GetLog().Where(l => l.StartsWith(SipContext.InviteMethod)).ToArray());
    }

    [Fact]
    public void StartWithoutSessionShowsTheErrorAndDialsNothing()
    {
        string csv = List("200,Ann\n");
        CallListPresenter page = ListPageTests.Open(csv);
        SessionManager.SetCurrentSession(null);

        using (AnswerOk())
        {
            Assert.Equal(StringTable.SessionUnavailableMsg, Assert.Throws<InvalidOperationException>(() => page.StartCalls()).Message);
        }

        Assert.False(CallEngine.Instance.IsRunning);
        Assert.Empty(peer.GetLog());
    }

    [Fact]
    public void StopCancelsTheLineInCallAndLeavesTheRestUnprocessed()
    {
        ManualResetEvent proceeding = new ManualResetEvent(false);
        CallEngine.Instance.AddStatusHandler(new EventHandler<ProgressEventArgs>((s, e) => { if (e.Status() == ResultStatus.ExecutingProceeding) proceeding.Set(); }));

        ResultStatus[] finals = Finals(delegate
        {
            Assert.True(proceeding.WaitOne(5000));
            CallEngine.Instance.SendStopRequest(true);
        }, Line("400", 30000, 1), Line("200", 30000, 1));

        Assert.Equal(new[] { ResultStatus.CompletedUnAnswered, ResultStatus.CompletedUnProcessed }, finals);
        Assert.DoesNotContain(SipContext.InviteMethod + " 200", peer.GetLog());
    }

    [Fact]
    public void RejectedLineIsCalledAgainUntilItsAttemptsAreUsed()
    {
        Assert.Equal(new[] { ResultStatus.CompletedUnDelivered }, Finals(delegate { }, Line("500", 5000, 3)));
        Assert.Equal(3, peer.GetLog().Count(l => l == SipContext.InviteMethod + " 500"));
    }

    [Fact]
    public void CallEventsMoveTheStatesAsTheAttemptsLeftSay()
    {
        Assert.IsType<RingbackState>(Next(new ProceedingState(), 1, 2, CallState.Ringing));
        Assert.IsType<TalkState>(Next(new ProceedingState(), 1, 2, CallState.Connected));
        Assert.IsType<TalkState>(Next(new RingbackState(), 1, 2, CallState.Connected));
        Assert.Equal(ResultStatus.SuspendedUnDelivered, Next(new ProceedingState(), 1, 2, CallState.Disconnected).GetStatus());
        Assert.Equal(ResultStatus.CompletedUnDelivered, Next(new ProceedingState(), 2, 2, CallState.Disconnected).GetStatus());
        Assert.Equal(ResultStatus.SuspendedRejected, Next(new RingbackState(), 1, 2, CallState.Disconnected).GetStatus());
        Assert.Equal(ResultStatus.CompletedRejected, Next(new RingbackState(), 2, 2, CallState.Disconnected).GetStatus());
        Assert.Equal(ResultStatus.ExecutingConnect, Next(new TalkState(), 1, 2, CallState.Disconnected).GetStatus());
        Assert.IsType<CompletedState>(Next(new TalkState(), 1, 2, CallState.Disconnected));
        Assert.Throws<InvalidOperationException>(() => Next(new RingbackState(), 1, 2, CallState.Idle));
    }

    [Fact]
    public void CancelInEachStateEndsWithTheResultThatStateHasSoFar()
    {
        Assert.Equal(ResultStatus.CompletedUnProcessed, Cancelled(new ReadyState(ResultStatus.Ready)));
        Assert.Equal(ResultStatus.CompletedUnDelivered, Cancelled(new ReadyState(ResultStatus.ReadyUnDelivered)));
        Assert.Equal(ResultStatus.CompletedUnAnswered, Cancelled(new ReadyState(ResultStatus.ReadyUnAnswered)));
        Assert.Equal(ResultStatus.CompletedRejected, Cancelled(new ReadyState(ResultStatus.ReadyRejected)));
        Assert.Equal(ResultStatus.CompletedUnDelivered, Cancelled(new DialingState()));
        Assert.Equal(ResultStatus.CompletedUnAnswered, Cancelled(new ProceedingState()));
        Assert.Equal(ResultStatus.CompletedUnAnswered, Cancelled(new RingbackState()));
        Assert.Equal(ResultStatus.ExecutingConnect, Cancelled(new TalkState()));
        Assert.Equal(ResultStatus.CompletedUnDelivered, Cancelled(new SuspendedState(ResultStatus.SuspendedUnDelivered)));
        Assert.Equal(ResultStatus.CompletedUnAnswered, Cancelled(new SuspendedState(ResultStatus.SuspendedUnAnswered)));
        Assert.Equal(ResultStatus.CompletedRejected, Cancelled(new SuspendedState(ResultStatus.SuspendedRejected)));
        Assert.Throws<ArgumentOutOfRangeException>(() => new ReadyState(ResultStatus.ExecutingRingback));
        Assert.Throws<ArgumentOutOfRangeException>(() => new SuspendedState(ResultStatus.ReadyRejected));
    }

    [Fact]
    public void PlannerTakesTheRowsWithANumberThatAreNotOnTheDoNotCallList()
    {
        string csv = List("200,Ann\n,Nobody\n300,Bob\n400,Cid\n");
        CallListPresenter page = ListPageTests.Open(csv);
        Settings(2, 5, 20);
        DoNotCallEntity doNotCall = ContactData.Default.GetDoNotCallEntity();
        doNotCall.Enabled = true;
        doNotCall.Items = new[] { "300" };

        DialerLine[] lines = new CallPlanner().CreateLines(page.GetView());
        doNotCall.Enabled = false;

        Assert.Equal(new[] { "200", "400" }, lines.Select(l => l.GetNumber()).ToArray());
        Assert.Equal("Ann", lines[0].DisplayName());
        Assert.Same(ContactData.Default.First(), lines[0].CurrentRow());
        Assert.Equal(new[] { 20000, 2, 5000 }, new[] { lines[0].GetRingTimeout(), lines[0].GetRetryLimit(), lines[0].GetRetryInterval() });
    }

    string List(string rows)
    {
        string csv = Path.Combine(dir, "list.csv");
        File.WriteAllText(csv, rows);
        return csv;
    }

    /// <summary>Runs the engine over the lines with the session, and gives their final results.</summary>
    static ResultStatus[] Finals(Action whileRunning, params DialerLine[] lines)
    {
        List<ResultStatus> finals = new List<ResultStatus>();
        ManualResetEvent done = new ManualResetEvent(false);
        EventHandler<ProgressEventArgs> final = (s, e) => finals.Add(e.Disposition);
        EventHandler<EventArgs> completed = delegate { done.Set(); };
        CallEngine.Instance.AddStatusChanged(final);
        CallEngine.Instance.AddCompleted(completed);
        SynchronizationContext.SetSynchronizationContext(null);

        CallEngine.Instance.StartRun(lines, SessionManager.GetCurrentSession());
        whileRunning();
        Assert.True(done.WaitOne(5000));
        CallEngine.Instance.RemoveStatusChanged(final);
        CallEngine.Instance.RemoveCompleted(completed);
        return finals.ToArray();
    }

    static void Settings(int attempts, int secondsBetween, int ringSeconds)
    {
        TaskEntity task = ContactData.Default.GetTaskEntity();
        task.RepeatCount = attempts;
        task.RetryCount = secondsBetween;
        task.Interval = ringSeconds;
    }

    static DialerLine Line(string number, int ringTimeout, int attempts)
    {
        return new DialerLine(null, number, number, string.Empty, ringTimeout, attempts, 0);
    }

    static StateBase Next(StateBase state, int attempt, int attempts, CallState callState)
    {
        StateBase next = null;
        state.AddTransition((s, e) => next = e.GetNextState());
        state.Start(new StateArgs(Line("1", 60000, attempts), null, null, null, attempt));
        state.HandleEvent(callState, CallState.Idle);
        state.Dispose();
        return next;
    }

    static ResultStatus Cancelled(StateBase state)
    {
        StateBase next = null;
        state.AddTransition((s, e) => next = e.GetNextState());
        state.Cancel();
        state.Dispose();
        return next.GetStatus();
    }

    /// <summary>Answers OK to each modal dialog, from the message loop it runs.</summary>
    static Timer AnswerOk()
    {
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                dialog.DialogResult = DialogResult.OK;
        };
        timer.Start();
        return timer;
    }
}
