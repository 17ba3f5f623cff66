namespace AutoDialerOperator.Voice2Phone.Services
{
    public delegate void AllowLaunchCompletedEventHandler(object sender, AllowLaunchCompletedEventArgs e);
}
