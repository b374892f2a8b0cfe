namespace DBMgr
{
	/// <summary>
	/// The host's database manager of the open company file; managed code only holds pointers to it.
	/// </summary>
	internal struct IDBFileMgr
	{
	}
}
