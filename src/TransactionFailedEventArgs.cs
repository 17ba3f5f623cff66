using System;
public sealed class TransactionFailedEventArgs : EventArgs
{
	private readonly Transaction transaction;
	private readonly Exception exception;
	public TransactionFailedEventArgs(Transaction transaction) : this(transaction, null)
	{
	}

	/// <summary>
	/// The transaction is required. The exception stays null when the failure
	/// carries none.
	/// </summary>
	public TransactionFailedEventArgs(Transaction transaction, Exception exception)
	{
		ArgumentGuard.RequireNotNull(transaction, StringTable.GetString(995280941));
		this.transaction = transaction;
		this.exception = exception;
	}

	public Transaction GetTransaction()
	{
		return transaction;
	}

	public Exception GetException()
	{
		return exception;
	}
}
