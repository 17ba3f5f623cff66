/// <summary>
/// The options page, from which the call settings are reached.
/// </summary>
internal sealed class OptionsPage : PresenterBase<DialerViewBase>
{
}
