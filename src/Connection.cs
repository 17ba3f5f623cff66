/*
 * Sends SIP messages as UTF-8 bytes through a transport that subclasses supply, and turns incoming
 * byte buffers into packet, request and response events. An outgoing message becomes text wrapped
 * in a Packet, which Sending handlers see before BeginTransmit runs. A subclass hands incoming
 * data to OnPacketReceived. That method raises Received first and then, unless a handler cancelled
 * the packet, either RequestReceived or ResponseReceived. The four handler fields change only
 * through the Add and Remove methods, which use compare-and-swap loops so that concurrent callers
 * keep each other's changes.
 */
using System;
using System.Net;
using System.Text;
public abstract class Connection
{
	/// <summary>
	/// Each field holds the combined handler list for one event, or null once no handler is
	/// attached.
	/// </summary>
	private EventHandler<Packet> sending;
	private EventHandler<Packet> received;
	private EventHandler<RequestEventArgs> requestReceived;
	private EventHandler<ResponseEventArgs> responseReceived;
	public IAsyncResult BeginSend(ISipMessage message, IPEndPoint endPoint, AsyncCallback callback, object asyncState)
	{
		ArgumentGuard.RequireNotNull(message, StringTable.GetString(995279680));
		ArgumentGuard.RequireNotNull(endPoint, StringTable.GetString(995280955));

		string text = message.ToString();
		var packet = new Packet(text, endPoint, null);

		// Sending handlers run before any bytes are produced, so a handler that cancels the packet
		// stops the send.
		OnSending(packet);

		// A cancelled packet or empty message text returns null instead of an IAsyncResult, so
		// callers must check for null before calling EndTransmit.
		if (!packet.IsCancelled() && !string.IsNullOrEmpty(text))
			return BeginTransmit(Encoding.UTF8.GetBytes(text), endPoint, callback, asyncState);
		return null;
	}

	public void AddSending(EventHandler<Packet> value)
	{
		// Reads the current list, builds a combined delegate and stores it only if the field still
		// holds the list that was read. If another thread changed the field in between,
		// CompareExchange returns the newer list and the loop retries with it.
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
        // Uses the same retry loop as AddSending, but removes instead of combining.
        // Delegate.Remove leaves the list unchanged when the handler is not in it.
        EventHandler<Packet> eventHandler = sending;
        EventHandler<Packet> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            var value2 = (EventHandler<Packet>)Delegate.Remove(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.sending, value2, eventHandler2);
        } while ((eventHandler != eventHandler2));
    }

	/// <summary>
	/// The Received, RequestReceived and ResponseReceived pairs repeat this loop, each on its own
	/// field.
	/// </summary>
	public void AddReceived(EventHandler<Packet> value)
	{
		EventHandler<Packet> eventHandler = received;
		EventHandler<Packet> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			var value2 = (EventHandler<Packet>)Delegate.Combine(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.received, value2, eventHandler2);
        } while ((eventHandler != eventHandler2));
	}

	public void RemoveReceived(EventHandler<Packet> value)
	{
        EventHandler<Packet> eventHandler = received;
        EventHandler<Packet> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            var value2 = (EventHandler<Packet>)Delegate.Remove(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.received, value2, eventHandler2);
        } while ((eventHandler != eventHandler2));
    }

	public void AddRequestReceived(EventHandler<RequestEventArgs> value)
	{
        EventHandler<RequestEventArgs> eventHandler = requestReceived;
        EventHandler<RequestEventArgs> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            var value2 = (EventHandler<RequestEventArgs>)Delegate.Combine(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.requestReceived, value2, eventHandler2);
        } while ((eventHandler != eventHandler2));
    }

	public void RemoveRequestReceived(EventHandler<RequestEventArgs> value)
	{
        EventHandler<RequestEventArgs> eventHandler = requestReceived;
        EventHandler<RequestEventArgs> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            var value2 = (EventHandler<RequestEventArgs>)Delegate.Remove(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.requestReceived, value2, eventHandler2);
        } while ((eventHandler != eventHandler2));
    }

	public void AddResponseReceived(EventHandler<ResponseEventArgs> value)
	{
		EventHandler<ResponseEventArgs> eventHandler = responseReceived;
		EventHandler<ResponseEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			var value2 = (EventHandler<ResponseEventArgs>)Delegate.Combine(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.responseReceived, value2, eventHandler2);
        } while ((eventHandler != eventHandler2));
	}

	public void RemoveResponseReceived(EventHandler<ResponseEventArgs> value)
	{
        EventHandler<ResponseEventArgs> eventHandler = responseReceived;
        EventHandler<ResponseEventArgs> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            var value2 = (EventHandler<ResponseEventArgs>)Delegate.Remove(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.responseReceived, value2, eventHandler2);
        } while ((eventHandler != eventHandler2));
    }

	protected virtual void OnSending(Packet e)
	{
		EventRaiser.RaiseEvent(sending, this, e);
	}

	protected virtual void OnReceived(Packet e)
	{
		EventRaiser.RaiseEvent(received, this, e);
	}

	protected virtual void OnRequestReceived(RequestEventArgs e)
	{
		EventRaiser.RaiseEvent(requestReceived, this, e);
	}

	protected virtual void OnResponseReceived(ResponseEventArgs e)
	{
		EventRaiser.RaiseEvent(responseReceived, this, e);
	}

	/// <summary>
	/// The overload is chosen by the handler's argument type: request handlers go to
	/// RequestReceived and response handlers to ResponseReceived.
	/// </summary>
	public void AddHandler(EventHandler<RequestEventArgs> value)
	{
		AddRequestReceived(value);
	}

	public void AddHandler(EventHandler<ResponseEventArgs> value)
	{
		AddResponseReceived(value);
	}

	public abstract bool IsReliable();
	public abstract IPEndPoint GetLocalEndPoint();
	/// <summary>
	/// Receives the UTF-8 bytes that BeginSend encoded.
	/// </summary>
	public abstract IAsyncResult BeginTransmit(byte[] buffer, IPEndPoint endPoint, AsyncCallback callback, object asyncState);
	public abstract void EndTransmit(IAsyncResult ar);
	protected virtual void OnPacketReceived(byte[] buffer, IPEndPoint endPoint, Exception exception)
	{
		// A transport exception goes to Received handlers together with whatever buffer came with
		// it, and parsing stops there.
		if (exception != null)
		{
			OnReceived(new Packet(buffer, endPoint, exception));
			return;
		}

		// A null or empty buffer with no exception raises no event at all.
		if (buffer == null || buffer.Length == 0)
			return;

		var packet = new Packet(buffer, endPoint, exception);
		OnReceived(packet);

		// A Received handler that cancels the packet suppresses the request or response event.
		if (packet.IsCancelled() || exception != null)
			return;

		// Text that IsIgnorable accepts raises only the Received event.
		if (IdGenerator.IsIgnorable(packet.GetText()))
			return;

		// Text starting with the table prefix raises ResponseReceived. All other text raises
		// RequestReceived, so each message raises exactly one of the two.
		if (packet.GetText().StartsWith(StringTable.GetString(995279926)))
		{
			OnResponseReceived(new ResponseEventArgs(packet.GetText(), endPoint));
		}
		else
		{
			OnRequestReceived(new RequestEventArgs(packet.GetText(), endPoint));
		}
	}
}
