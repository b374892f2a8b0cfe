/// <summary>
/// The host's receiver of company-file events; managed code only holds pointers to it.
/// </summary>
internal struct CompanyFileEventsReceiver
{
}
