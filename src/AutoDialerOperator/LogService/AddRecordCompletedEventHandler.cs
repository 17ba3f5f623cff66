namespace AutoDialerOperator.LogService
{
    public delegate void AddRecordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
