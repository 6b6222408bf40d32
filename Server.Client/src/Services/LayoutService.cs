namespace Server.Client.Services;

/// <summary>What the layout offers the pages of one circuit: scanner input and a busy overlay.</summary>
public class LayoutService
{
    private int _busy;

    public event Action<string>? OnTextInputAction;
    public event Action<bool>? OnBusyChanged;

    public void RaiseTextInput(string text) => OnTextInputAction?.Invoke(text);

    /// <summary>Shows the overlay until every handle given out is disposed.</summary>
    public IDisposable BeginBusy()
    {
        // Only the first holder raises true, so nested or overlapping callers don't raise it
        // again.
        if (Interlocked.Increment(ref _busy) == 1)
            OnBusyChanged?.Invoke(true);
        return new BusyHandle(this);
    }

    private sealed class BusyHandle(LayoutService layoutService) : IDisposable
    {
        private int _disposed;

        public void Dispose()
        {
            // The exchange makes a second Dispose of the same handle do nothing, so only the last
            // live handle raises false.
            if (Interlocked.Exchange(ref _disposed, 1) == 0 && Interlocked.Decrement(ref layoutService._busy) == 0)
                layoutService.OnBusyChanged?.Invoke(false);
        }
    }
}
