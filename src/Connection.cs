using System;
using System.Net;
using System.Text;
using PlainMessageEventArgs = RequestEventArgs;
using PrefixedMessageEventArgs = ResponseEventArgs;
public abstract class Connection
{
	private EventHandler<Packet> sending;
	private EventHandler<Packet> sent;
	private EventHandler<PlainMessageEventArgs> receivedPlain;
	private EventHandler<PrefixedMessageEventArgs> receivedPrefixed;
	/// <summary>
	/// Sending is raised before any bytes are produced, so handlers can cancel. Returns null
	/// without transmitting when cancelled or when the message text is null or empty.
	/// </summary>
	public IAsyncResult BeginSend(ISipMessage message, IPEndPoint endPoint, AsyncCallback callback, object asyncState)
	{
		ArgumentGuard.RequireNotNull(message, StringTable.GetString(995279680));
		ArgumentGuard.RequireNotNull(endPoint, StringTable.GetString(995280955));

		string text = message.ToString();
		var x = new Packet(text, endPoint, null);

		OnSending(x);

		if (!x.IsCancelled() && !string.IsNullOrEmpty(text))
			return BeginTransmit(Encoding.UTF8.GetBytes(text), endPoint, callback, asyncState);
		return null;
	}

	public void AddSending(EventHandler<Packet> value)
	{
		// Lock-free subscribe: the loop retries until CompareExchange stores the combined delegate
		// against an unchanged field, so a concurrent add or remove is never overwritten.
		EventHandler<Packet> eventHandler = sending;
		EventHandler<Packet> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			var value2 = (EventHandler<Packet>)Delegate.Combine(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.sending, value2, eventHandler2);
        } while ((eventHandler != eventHandler2));
	}

	public void RemoveSending(EventHandler<Packet> value)
	{
        // This uses the same compare-and-swap retry as AddSending, with Delegate.Remove instead of
        // Combine.
        EventHandler<Packet> eventHandler = sending;
        EventHandler<Packet> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            var value2 = (EventHandler<Packet>)Delegate.Remove(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.sending, value2, eventHandler2);
        } while ((eventHandler != eventHandler2));
    }

	public void AddSent(EventHandler<Packet> value)
	{
		// Each subscribe and unsubscribe method below repeats this compare-and-swap loop on its
		// own field.
		EventHandler<Packet> eventHandler = sent;
		EventHandler<Packet> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			var value2 = (EventHandler<Packet>)Delegate.Combine(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.sent, value2, eventHandler2);
        } while ((eventHandler != eventHandler2));
	}

	public void RemoveSent(EventHandler<Packet> value)
	{
        EventHandler<Packet> eventHandler = sent;
        EventHandler<Packet> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            var value2 = (EventHandler<Packet>)Delegate.Remove(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.sent, value2, eventHandler2);
        } while ((eventHandler != eventHandler2));
    }

	public void AddReceivedPlain(EventHandler<PlainMessageEventArgs> value)
	{
        EventHandler<PlainMessageEventArgs> eventHandler = receivedPlain;
        EventHandler<PlainMessageEventArgs> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            var value2 = (EventHandler<PlainMessageEventArgs>)Delegate.Combine(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.receivedPlain, value2, eventHandler2);
        } while ((eventHandler != eventHandler2));
    }

	public void RemoveReceivedPlain(EventHandler<PlainMessageEventArgs> value)
	{
        EventHandler<PlainMessageEventArgs> eventHandler = receivedPlain;
        EventHandler<PlainMessageEventArgs> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            var value2 = (EventHandler<PlainMessageEventArgs>)Delegate.Remove(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.receivedPlain, value2, eventHandler2);
        } while ((eventHandler != eventHandler2));
    }

	public void AddReceivedPrefixed(EventHandler<PrefixedMessageEventArgs> value)
	{
		EventHandler<PrefixedMessageEventArgs> eventHandler = receivedPrefixed;
		EventHandler<PrefixedMessageEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			var value2 = (EventHandler<PrefixedMessageEventArgs>)Delegate.Combine(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.receivedPrefixed, value2, eventHandler2);
        } while ((eventHandler != eventHandler2));
	}

	public void RemoveReceivedPrefixed(EventHandler<PrefixedMessageEventArgs> value)
	{
        EventHandler<PrefixedMessageEventArgs> eventHandler = receivedPrefixed;
        EventHandler<PrefixedMessageEventArgs> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            var value2 = (EventHandler<PrefixedMessageEventArgs>)Delegate.Remove(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.receivedPrefixed, value2, eventHandler2);
        } while ((eventHandler != eventHandler2));
    }

	protected virtual void OnSending(Packet e)
	{
		EventRaiser.RaiseEvent(sending, this, e);
	}

	protected virtual void OnSent(Packet e)
	{
		EventRaiser.RaiseEvent(sent, this, e);
	}

	protected virtual void OnReceivedPlain(PlainMessageEventArgs e)
	{
		EventRaiser.RaiseEvent(receivedPlain, this, e);
	}

	protected virtual void OnReceivedPrefixed(PrefixedMessageEventArgs e)
	{
		EventRaiser.RaiseEvent(receivedPrefixed, this, e);
	}

	public void AddHandler(EventHandler<RequestEventArgs> value)
	{
		AddReceivedPlain(value);
	}

	public void AddHandler(EventHandler<ResponseEventArgs> value)
	{
		AddReceivedPrefixed(value);
	}

	public abstract bool IsReliable();
	public abstract IPEndPoint GetLocalEndPoint();
	public abstract IAsyncResult BeginTransmit(byte[] buffer, IPEndPoint endPoint, AsyncCallback callback, object asyncState);
	public abstract void EndTransmit(IAsyncResult ar);
	protected virtual void OnPacketReceived(byte[] buffer, IPEndPoint endPoint, Exception exception)
	{
		// A receive that carries an exception is raised with that exception even without a buffer,
		// and then nothing else runs.
		if (exception != null)
		{
			OnSent(new Packet(buffer, endPoint, exception));
			return;
		}

		// Null or empty datagrams raise no events at all.
		if (buffer == null || buffer.Length == 0)
			return;

		var x = new Packet(buffer, endPoint, exception);
		OnSent(x);

		// If a handler cancels the packet, it reaches neither received event.
		if (x.IsCancelled() || exception != null)
			return;

		// Text that IdGenerator.IsIgnorable accepts is dropped before classification.
		if (IdGenerator.IsIgnorable(x.GetText()))
			return;

		// Text starting with the table prefix raises ReceivedPrefixed. All other text raises
		// ReceivedPlain, so each message raises exactly one of the two.
		if (x.GetText().StartsWith(StringTable.GetString(995279926)))
		{
			OnReceivedPrefixed(new PrefixedMessageEventArgs(x.GetText(), endPoint));
		}
		else
		{
			OnReceivedPlain(new PlainMessageEventArgs(x.GetText(), endPoint));
		}
	}
}
