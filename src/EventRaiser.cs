using System;

/// <summary>
/// Centralizes common event handling support.
/// </summary>
internal static class EventRaiser
{
	/// <summary>
	/// Raises an event to its subscribers, if any.
	/// </summary>
	/// <typeparam name="TArgs">The type of arguments
	/// passed to each subscriber.</typeparam>
	/// <param name="eventHandler">The subscriber list to call, if any.</param>
	/// <param name="sender">The instance sending the event.</param>
	/// <param name="args">The arguments to pass to subscribers.</param>
	public static void RaiseEvent<TArgs>(System.EventHandler<TArgs> eventHandler,
										 object sender,
										 TArgs args)
		where TArgs : EventArgs
	{
		ArgumentGuard.RequireNotNull( sender, StringTable.Get( 995286318 ) );
		ArgumentGuard.RequireNotNull( args, StringTable.Get( 995286307 ) );

		System.EventHandler<TArgs> handler = eventHandler;
		if (handler != null) {
			handler( sender, args );
		}
	}
}
