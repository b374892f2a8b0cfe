using System.Runtime.InteropServices;

/// <summary>
/// The host's native functions that DataSyncUtils calls, exported by the host's FeaturesBridge.DLL.
/// Strings returned are allocated by the host and freed by the marshaller.
/// </summary>
internal static unsafe class NativeMethods
{
	private const string HostLibrary = "FeaturesBridge.DLL";

	/// <summary>The open company file's database manager, or null when no company file is open.</summary>
	[DllImport(HostLibrary)]
	public static extern DBMgr.IDBFileMgr* GetNewFileMgrForQBFile();

	[DllImport(HostLibrary)]
	public static extern ushort GetCurrentUserID();

	[DllImport(HostLibrary)]
	public static extern void ClearKeysOfQBIdentityManager();

	/// <summary>A value of the company file's cf_sysinfo table, or null when it holds none.</summary>
	[DllImport(HostLibrary, CharSet = CharSet.Ansi)]
	public static extern string GetCFSysInfo(DBMgr.IDBFileMgr* fileMgr, string key);

	/// <summary>Writes (a null value removes) a cf_sysinfo value; 0 when it could not be written.</summary>
	[DllImport(HostLibrary, CharSet = CharSet.Ansi)]
	public static extern int SetCFSysInfo(DBMgr.IDBFileMgr* fileMgr, string key, string value);

	[DllImport(HostLibrary, CharSet = CharSet.Ansi)]
	public static extern string GetCurrentCompanyName();

	[DllImport(HostLibrary, CharSet = CharSet.Ansi)]
	public static extern string GetLicenseKey();

	[DllImport(HostLibrary, CharSet = CharSet.Ansi)]
	public static extern string GetProductId();

	/// <summary>Non-zero when the host's configuration turns the named ecosystem switch on.</summary>
	[DllImport(HostLibrary, CharSet = CharSet.Ansi)]
	public static extern int IsEcoSystemEnabled(string switchName);

	[DllImport(HostLibrary)]
	public static extern CompanyFileEventsReceiver* RegisterCompanyFileEventsReceiver();

	/// <summary>
	/// Starts data-sync set-up of the open company file, through the receiver when it runs at file open
	/// (null: now); 0 when the host refused it.
	/// </summary>
	[DllImport(HostLibrary, CharSet = CharSet.Ansi)]
	public static extern int StartDataSyncSetup(CompanyFileEventsReceiver* atFileOpen, DBMgr.IDBFileMgr* fileMgr, string realmID,
		string consumerKey, string consumerKeySecret, string accessKey, string accessKeySecret, string flow);

	[DllImport(HostLibrary)]
	public static extern void ReleaseRefCountedBuffer(Util.RefCountedBuffer* buffer);

	[DllImport(HostLibrary)]
	public static extern void CopySequence(stlp_std.StlpSequence* target, stlp_std.StlpSequence* source);

	[DllImport(HostLibrary)]
	public static extern void DestroySequence(stlp_std.StlpSequence* target);

	[DllImport(HostLibrary)]
	public static extern void FreeMemory(sbyte* memory);
}
