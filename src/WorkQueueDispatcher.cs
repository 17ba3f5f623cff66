/*
 * Runs posted delegates one at a time on a thread-pool worker, and empties the primary queue
 * before it takes from the secondary one. Post and PostSecondary add an invocation under syncRoot
 * and start ProcessQueue only when no worker is active, so at most one worker loop runs at once.
 * The worker records its managed thread id so IsOnOtherThread can tell a caller whether it is on
 * that thread. If an invocation throws, the error goes to the error handlers, and a fresh worker
 * is scheduled if items remain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

/// <summary>
/// Dispatches queued delegate invocations one at a time on a thread-pool thread.
/// </summary>
internal sealed class WorkQueueDispatcher {
    private EventHandler<ErrorEventArgs> errorHandlers;
    /// <summary>
    /// Set from the moment a worker is scheduled until a loop finds both queues empty. It is read
    /// and written only under syncRoot, which keeps a second worker from starting.
    /// </summary>
    private bool isProcessing;
    /// <summary>
    /// Holds -1 whenever no worker is running, so IsOnOtherThread returns true for any caller then.
    /// </summary>
    private int workerThreadId = -1;
    private Object syncRoot = new Object();
    private Queue<QueuedInvocation> primaryQueue = new Queue<QueuedInvocation>();
    private Queue<QueuedInvocation> secondaryQueue = new Queue<QueuedInvocation>();

    public WorkQueueDispatcher() {
    }

    public void Post(Delegate method, Object[] args) {
        ArgumentGuard.RequireNotNull(method, StringTable.Get(995279796));
        Enqueue(this.primaryQueue, method, args);
    }

    public void PostSecondary(Delegate method, Object[] args) {
        ArgumentGuard.RequireNotNull(method, StringTable.Get(995279796));
        Enqueue(this.secondaryQueue, method, args);
    }

    public bool IsOnOtherThread() {
        return (Thread.CurrentThread.ManagedThreadId != this.workerThreadId);
    }

    public void AddErrorHandler(EventHandler<ErrorEventArgs> handler) {
        EventHandler<ErrorEventArgs> current = this.errorHandlers;
        EventHandler<ErrorEventArgs> previous;
        do {
            previous = current;
            // Lock-free add: the combined list is published only if no other thread changed the
            // field since the snapshot. Otherwise the loop retries with the newer value.
            EventHandler<ErrorEventArgs> combined = (EventHandler<ErrorEventArgs>)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<EventHandler<ErrorEventArgs>>(ref this.errorHandlers, combined, previous);
        } while ((Object)current != (Object)previous);
    }

    public void RemoveErrorHandler(EventHandler<ErrorEventArgs> handler) {
        EventHandler<ErrorEventArgs> current = this.errorHandlers;
        EventHandler<ErrorEventArgs> previous;
        do {
            previous = current;
            // Uses the same compare-and-swap loop as AddErrorHandler. Removing a handler that was
            // never added leaves the list unchanged.
            EventHandler<ErrorEventArgs> remaining = (EventHandler<ErrorEventArgs>)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<EventHandler<ErrorEventArgs>>(ref this.errorHandlers, remaining, previous);
        } while ((Object)current != (Object)previous);
    }

    protected void OnError(ErrorEventArgs e) {
        EventRaiser.RaiseEvent<ErrorEventArgs>(this.errorHandlers, this, e);
    }

    private void Enqueue(Queue<QueuedInvocation> queue, Delegate method, Object[] args) {
        Object lockTaken;
        Monitor.Enter(lockTaken = this.syncRoot);
        try {
            queue.Enqueue(new QueuedInvocation(method, args));
            // A worker that is already draining will pick up this item, and starting another
            // worker would break one-at-a-time execution.
            if (this.isProcessing) {
                return;
            }
            this.isProcessing = true;
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.ProcessQueue), null);
        } finally {
            Monitor.Exit(lockTaken);
        }
    }

    private void ProcessQueue(Object state) {
        Interlocked.Exchange(ref this.workerThreadId, Thread.CurrentThread.ManagedThreadId);
        while (true) {
            QueuedInvocation item = null;
            Object lockTaken;
            Monitor.Enter(lockTaken = this.syncRoot);
            try {
                // Primary items come first: a secondary item runs only when the primary queue is
                // empty at the moment of this check.
                if (this.primaryQueue.Count > 0) {
                    item = this.primaryQueue.Dequeue();
                } else if (this.secondaryQueue.Count > 0) {
                    item = this.secondaryQueue.Dequeue();
                } else {
                    this.isProcessing = false;
                    Interlocked.Exchange(ref this.workerThreadId, -1);
                    break;
                }
            } finally {
                Monitor.Exit(lockTaken);
            }
            // The delegate runs outside the lock, so code it calls can post new work without
            // blocking on syncRoot.
            if (item != null) {
                try {
                    item.Invoke();
                } catch (Exception ex) {
                    Interlocked.Exchange(ref this.workerThreadId, -1);
                    if (ex != null) {
                        // DynamicInvoke wraps the target's own exception, so the inner one is
                        // unwrapped and handlers see the original error.
                        ErrorEventArgs error = new ErrorEventArgs(ex.InnerException ?? ex);
                        OnError(error);
                    }
                    lock (this.syncRoot) {
                        // This worker stops after an error. If items are left, a new worker
                        // continues, and isProcessing stays true so Enqueue does not start
                        // another.
                        if (this.primaryQueue.Count > 0 || this.secondaryQueue.Count > 0) {
                            ThreadPool.QueueUserWorkItem(new WaitCallback(this.ProcessQueue), null);
                        } else {
                            this.isProcessing = false;
                        }
                    }
                    break;
                }
            }
        }
    }
}

/// <summary>
/// A queued delegate invokation.
/// </summary>
internal sealed class QueuedInvocation {
    private readonly Delegate method;
    private readonly Object[] arguments;

    public QueuedInvocation(Delegate method, Object[] args) {
        ArgumentGuard.RequireNotNull(method, StringTable.Get(995279796));
        ArgumentGuard.RequireNotNull(args, StringTable.Get(995286307));
        this.method = method;
        this.arguments = args;
    }

    public void Invoke() {
        // The arguments must match the delegate's parameters in count and type, or DynamicInvoke
        // throws.
        method.DynamicInvoke(arguments);
    }
}
