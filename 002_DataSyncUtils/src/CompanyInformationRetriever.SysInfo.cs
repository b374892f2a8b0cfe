internal unsafe partial class CompanyInformationRetriever
{
	private static readonly string UPGRADE_FLAG = "UpgradeFlow";

	/// <summary>
	/// A value of the open company file's cf_sysinfo table; null when it holds none or no file is open.
	/// </summary>
	public string GetCFSysInfo(string key)
	{
		return m_pFileMgr == null ? null : NativeMethods.GetCFSysInfo(m_pFileMgr, key);
	}

	/// <summary>
	/// Writes a cf_sysinfo value (null removes it); false when no file is open or the host failed.
	/// </summary>
	public bool SetCFSysInfo(string key, string value)
	{
		return m_pFileMgr != null && NativeMethods.SetCFSysInfo(m_pFileMgr, key, value) != 0;
	}

	public void SetUpgradeFlagInCFSysInfo(bool bUpgrade)
	{
		SetCFSysInfo(UPGRADE_FLAG, bUpgrade ? "1" : "0");
	}

	public bool GetUpgradeFlagInCFSysInfo()
	{
		return GetCFSysInfo(UPGRADE_FLAG) == "1";
	}
}
