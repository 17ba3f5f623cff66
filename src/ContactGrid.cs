/// <summary>
/// Extends DataGridView so that pressing Delete first raises a cancelable row-deleting
/// notification. The notification is raised only when user deletion is allowed, no cell editor is
/// open, a row-selection mode is active and at least one row is selected. If a handler sets Cancel,
/// the key is reported as handled and the base grid never deletes the rows. Otherwise normal key
/// processing runs. Handlers are added and removed with compare-exchange loops rather than locks.
/// </summary>
public sealed class ContactGrid : System.Windows.Forms.DataGridView
{
	private System.EventHandler<System.ComponentModel.CancelEventArgs> _deleting;

	public ContactGrid()
	{
	}

	public void AddRowDeleting(System.EventHandler<System.ComponentModel.CancelEventArgs> value)
	{
		// The loop combines against a snapshot and retries until no other thread has replaced the
		// field in between, so no concurrent subscription is lost.
		System.EventHandler<System.ComponentModel.CancelEventArgs> d = this._deleting;
		System.EventHandler<System.ComponentModel.CancelEventArgs> eventHandler;
		do
		{
			eventHandler = d;
			System.EventHandler<System.ComponentModel.CancelEventArgs> value2 = (System.EventHandler<System.ComponentModel.CancelEventArgs>)(object)System.Delegate.Combine((System.Delegate)eventHandler, (System.Delegate)value);
			d = System.Threading.Interlocked.CompareExchange<System.EventHandler<System.ComponentModel.CancelEventArgs>>(ref this._deleting, value2, eventHandler);
		}
		while ((object)d != (object)eventHandler);
	}

	public void RemoveRowDeleting(System.EventHandler<System.ComponentModel.CancelEventArgs> value)
	{
		System.EventHandler<System.ComponentModel.CancelEventArgs> d = this._deleting;
		System.EventHandler<System.ComponentModel.CancelEventArgs> eventHandler;
		do
		{
			eventHandler = d;
			// Removal uses the same retry pattern; if the handler was never added, the combined
			// value stays the same as the snapshot.
			System.EventHandler<System.ComponentModel.CancelEventArgs> value2 = (System.EventHandler<System.ComponentModel.CancelEventArgs>)(object)System.Delegate.Remove((System.Delegate)eventHandler, (System.Delegate)value);
			d = System.Threading.Interlocked.CompareExchange<System.EventHandler<System.ComponentModel.CancelEventArgs>>(ref this._deleting, value2, eventHandler);
		}
		while ((object)d != (object)eventHandler);
	}

	protected override bool ProcessDataGridViewKey(System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == System.Windows.Forms.Keys.Delete && this.UserDeletingRows())
		{
			// Returning true marks the key as consumed, which stops the base grid's own row
			// deletion.
			return true;
		}
		return base.ProcessDataGridViewKey(e);
	}

	protected void OnRowDeleting(System.ComponentModel.CancelEventArgs e)
	{
        Voice2Phone.Library.Helpers.EventHelper.Fire<System.ComponentModel.CancelEventArgs>(this._deleting, (object)this, e);
	}

	private bool UserDeletingRows()
	{
		if (!this.AllowUserToDeleteRows || base.EditingControl != null)
		{
			return false;
		}
		if (this.SelectionMode != System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect && this.SelectionMode != System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect)
		{
			return false;
		}
		if (this.SelectedRows == null || this.SelectedRows.Count <= 0)
		{
			return false;
		}
		// Cancel starts false, so a delete that no handler vetoes falls through to the base grid's
		// normal handling.
		System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs(false);
		this.OnRowDeleting(e);
		return e.Cancel;
	}
}
