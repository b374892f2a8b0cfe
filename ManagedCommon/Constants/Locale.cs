namespace ManagedCommon.Constants
{
    /// <summary>
    /// The host's locale codes, as ProxyToQb.GetLocale returns them.
    /// </summary>
    public enum Locale
    {
        US = 0,
        UK = 2
    }
}
