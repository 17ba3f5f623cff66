using System;

/// <summary>
/// Releases its resources once, on the first Dispose.
/// </summary>
public abstract class DisposableBase : IDisposable
{
    private bool disposed;

    protected DisposableBase()
    {
    }

    public void Dispose()
    {
        if (!this.disposed)
        {
            this.disposed = true;
            this.ReleaseResources();
        }
    }

    protected virtual void ReleaseResources()
    {
    }
}
