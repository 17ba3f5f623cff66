/*
 * Keeps a list of SIP contexts for one host, guarded by a lock on that list. It creates and
 * registers contexts, routes incoming requests and responses to the first context that matches,
 * and relays lifecycle and call events to subscribers. A context enters the list in CreateContext
 * before it is started and leaves it through RemoveContext, which also raises ContextEnded. Each
 * method that reads the list works on a copy taken while holding the lock.
 */
using System;
using System.Collections.Generic;
using System.Net;

/// <summary>
/// Keeps track of the SIP contexts that belong to a session host.
/// </summary>
public sealed class SipContextManager
{
    public event EventHandler<ContextEventArgs> ContextStarted;
    public event EventHandler<ContextEventArgs> ContextUpdated;
    public event EventHandler<ContextEndedEventArgs> ContextEnded;

    /// <summary>
    /// These three call events have no public accessor, so subscribers attach through the
    /// AddHandler, AddStatusHandler and RemoveHandler overloads below.
    /// </summary>
    private event EventHandler<CallEventArgs> CallStateChanged;
    private event EventHandler<CallEventArgs> CallStatusChanged;
    private event EventHandler<CallErrorEventArgs> CallFailed;

    /// <summary>
    /// Passed to every new context and supplies the default connection through Transport() for the
    /// shorter CreateContext overloads.
    /// </summary>
    private readonly SessionHost host;
    /// <summary>
    /// Also serves as the lock object for every access to the list.
    /// </summary>
    private readonly List<SipContext> contexts = new List<SipContext>();

    public SipContextManager(SessionHost host)
    {
        // A null host is rejected here, so later calls to host.Transport() can rely on it.
        ArgumentGuard.RequireNotNull(host, StringTable.GetString(995268905));
        this.host = host;
    }

    /// <summary>
    /// Returns all contexts that are not terminated.
    /// </summary>
    public SipContext[] GetActiveContexts()
    {
        // The result is a new array, so callers can iterate it without holding the lock and
        // without seeing later additions or removals.
        List<SipContext> active = new List<SipContext>();
        lock (contexts)
        {
            SipContext[] all = contexts.ToArray();
            foreach (SipContext context in all)
            {
                // Null entries and terminated contexts are skipped, so a context that is
                // terminated but not yet removed is left out.
                if (context != null && context.State != SipContextState.Terminated)
                {
                    active.Add(context);
                }
            }
            return active.ToArray();
        }
    }

    public SipContext CreateContext(SipContact from, SipContact to)
    {
        // Each shorter overload chains to the full one, filling the missing arguments with null
        // and the connection with host.Transport().
        return CreateContext(from, to, host.Transport(), null, null, null);
    }

    public SipContext CreateContext(SipContact from, SipContact to, SipCredential[] challenges)
    {
        return CreateContext(from, to, host.Transport(), challenges, null, null);
    }

    public SipContext CreateContext(SipContact from, SipContact to, SipCredential[] challenges, object userData)
    {
        return CreateContext(from, to, host.Transport(), challenges, userData, null);
    }

    public SipContext CreateContext(SipContact from, SipContact to, SipCredential[] challenges, object userData, Sip.SipUri target)
    {
        return CreateContext(from, to, host.Transport(), challenges, userData, target);
    }

    public SipContext CreateContext(SipContact from, SipContact to, Connection connection, SipCredential[] challenges, object userData, Sip.SipUri target)
    {
        ArgumentGuard.RequireNotNull(from, StringTable.GetString(995280995));
        ArgumentGuard.RequireNotNull(to, StringTable.GetString(995280980));
        ArgumentGuard.RequireNotNull(connection, StringTable.GetString(995280925));
        // Challenges and target are handed to the context unchanged and may be null, while from,
        // to and connection were checked just above.
        SipContext context = new SipContext(host, from, to, connection, challenges, target);
        context.UserData = userData;
        // The context is registered before Start runs, so requests or responses routed during or
        // after start-up can already be matched to it by DispatchRequest and DispatchResponse.
        lock (contexts)
        {
            contexts.Add(context);
        }
        context.Start();
        return context;
    }

    /// <summary>
    /// Terminates every context that is still active.
    /// </summary>
    public void TerminateAll()
    {
        // The loop walks a copy of the list, so Terminate calls can change the list without
        // breaking the iteration.
        foreach (SipContext context in GetActiveContexts())
        {
            // The state is checked again because a context may have terminated after the copy was
            // taken.
            if (context != null && context.State != SipContextState.Terminated)
            {
                context.Terminate();
            }
        }
    }

    /// <summary>
    /// Writes the number of contexts per state to the console.
    /// </summary>
    public void PrintStatistics()
    {
        Console.WriteLine();
        int idle = 0;
        int calling = 0;
        int proceeding = 0;
        int ringing = 0;
        int connected = 0;
        int onHold = 0;
        int disconnecting = 0;
        int terminated = 0;
        int total = 0;
        // Counting happens under the lock and printing after it is released, so console output
        // does not hold up other users of the list.
        lock (contexts)
        {
            SipContext[] all = contexts.ToArray();
            // Total is the length of the list, so it includes null entries and any state outside
            // the eight cases; for example, two Connected contexts and one Terminated one give
            // connected 2, terminated 1 and total 3.
            total = all.Length;
            foreach (SipContext context in all)
            {
                if (context == null)
                {
                    continue;
                }
                switch (context.State)
                {
                    case SipContextState.Idle:
                        idle++;
                        break;
                    case SipContextState.Calling:
                        calling++;
                        break;
                    case SipContextState.Ringing:
                        ringing++;
                        break;
                    case SipContextState.Proceeding:
                        proceeding++;
                        break;
                    case SipContextState.Connected:
                        connected++;
                        break;
                    case SipContextState.OnHold:
                        onHold++;
                        break;
                    case SipContextState.Disconnecting:
                        disconnecting++;
                        break;
                    case SipContextState.Terminated:
                        terminated++;
                        break;
                }
            }
        }
        Console.WriteLine(StringTable.GetString(995281871), idle);
        Console.WriteLine(StringTable.GetString(995281883), calling);
        Console.WriteLine(StringTable.GetString(995281894), proceeding);
        Console.WriteLine(StringTable.GetString(995281909), ringing);
        Console.WriteLine(StringTable.GetString(995281695), connected);
        Console.WriteLine(StringTable.GetString(995281707), onHold);
        Console.WriteLine(StringTable.GetString(995281717), disconnecting);
        Console.WriteLine(StringTable.GetString(995281758), terminated);
        Console.WriteLine(StringTable.GetString(995281766));
        Console.WriteLine(StringTable.GetString(995281548), total);
    }

    public void AddHandler(EventHandler<CallEventArgs> handler)
    {
        CallStateChanged += handler;
    }

    public void RemoveHandler(EventHandler<CallEventArgs> handler)
    {
        CallStateChanged -= handler;
    }

    public void AddStatusHandler(EventHandler<CallEventArgs> handler)
    {
        CallStatusChanged += handler;
    }

    public void RemoveStatusHandler(EventHandler<CallEventArgs> handler)
    {
        CallStatusChanged -= handler;
    }

    /// <summary>
    /// Overload resolution picks this method over the CallStateChanged one when the handler type is
    /// EventHandler&lt;CallErrorEventArgs&gt;.
    /// </summary>
    public void AddHandler(EventHandler<CallErrorEventArgs> handler)
    {
        CallFailed += handler;
    }

    public void RemoveHandler(EventHandler<CallErrorEventArgs> handler)
    {
        CallFailed -= handler;
    }

    /// <summary>
    /// These raisers are internal, so only code in the same assembly can fire the call events.
    /// </summary>
    internal void RaiseCallStateChanged(SipContext context)
    {
        EventRaiser.RaiseEvent(CallStateChanged, this, new CallEventArgs(context));
    }

    internal void RaiseCallStatusChanged(SipContext context)
    {
        EventRaiser.RaiseEvent(CallStatusChanged, this, new CallEventArgs(context));
    }

    internal void RaiseCallFailed(SipContext context, Exception error)
    {
        EventRaiser.RaiseEvent(CallFailed, this, new CallErrorEventArgs(context, error));
    }

    internal void RaiseContextStarted(SipContext context)
    {
        ArgumentGuard.RequireNotNull(context, StringTable.GetString(995268258));
        EventRaiser.RaiseEvent(ContextStarted, this, new ContextEventArgs(context));
    }

    internal void RaiseContextUpdated(SipContext context)
    {
        ArgumentGuard.RequireNotNull(context, StringTable.GetString(995268258));
        EventRaiser.RaiseEvent(ContextUpdated, this, new ContextEventArgs(context));
    }

    internal void RemoveContext(SipContext context, Exception error)
    {
        ArgumentGuard.RequireNotNull(context, StringTable.GetString(995268258));
        // The context is removed under the lock, but the event is raised after the lock is
        // released; if the context was not in the list, Remove does nothing and ContextEnded is
        // still raised.
        lock (contexts)
        {
            contexts.Remove(context);
        }
        EventRaiser.RaiseEvent(ContextEnded, this, new ContextEndedEventArgs(context, error));
    }

    internal bool DispatchRequest(SipRequest request, Connection connection, IPEndPoint remoteEndPoint)
    {
        ArgumentGuard.RequireNotNull(request, StringTable.GetString(995269359));
        ArgumentGuard.RequireNotNull(connection, StringTable.GetString(995280925));
        ArgumentGuard.RequireNotNull(remoteEndPoint, StringTable.GetString(995279204));
        lock (contexts)
        {
            // Contexts are tried in the order they were added, and only the first one whose
            // Matches returns true handles the request, even if later ones also match. A false
            // return means no context claimed it.
            SipContext[] all = contexts.ToArray();
            foreach (SipContext context in all)
            {
                // Matches and HandleRequest run while the lock is still held, so the list cannot
                // change until the request has been handled.
                if (context != null && context.Matches(request))
                {
                    context.HandleRequest(request, connection, remoteEndPoint);
                    return true;
                }
            }
        }
        return false;
    }

    internal bool DispatchResponse(SipResponse response)
    {
        ArgumentGuard.RequireNotNull(response, StringTable.GetString(995278894));
        lock (contexts)
        {
            // Responses follow the same first-match rule in creation order; for example, if the
            // second and third contexts both match, only the second handles the response.
            SipContext[] all = contexts.ToArray();
            foreach (SipContext context in all)
            {
                if (context != null && context.Matches(response))
                {
                    context.HandleResponse(response);
                    return true;
                }
            }
        }
        return false;
    }
}
