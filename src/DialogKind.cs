/// <summary>
/// The kinds of the message dialog.
/// </summary>
internal enum DialogKind
{
    ProductSerialNumber,
    Error
}
