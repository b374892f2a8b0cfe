namespace SetUp.Utils
{
    /// <summary>
    /// Outcomes of the payments enrolment offered on upgrade, reported to the host (ProxyToQB.PAAFEventTracker).
    /// </summary>
    public enum PAAFEvents
    {
        PAAFUpgraderBoarded = 1,
        PAAFUpgraderNotBoarded
    }
}
