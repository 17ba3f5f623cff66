using System;
public sealed class StateChangedEventArgs : EventArgs
{
	private readonly Transaction transaction;
	private readonly Exception exception;
	public StateChangedEventArgs(Transaction transaction) : this(transaction, null)
	{
	}

	/// <summary>
	/// The transaction is required. The exception stays null when the state change carries no
	/// failure.
	/// </summary>
	public StateChangedEventArgs(Transaction transaction, Exception exception)
	{
		ArgumentGuard.RequireNotNull(transaction, StringTable.GetString(995280941));
		this.transaction = transaction;
		this.exception = exception;
	}

	public Transaction GetPayload()
	{
		return transaction;
	}

	public Exception GetException()
	{
		return exception;
	}
}
