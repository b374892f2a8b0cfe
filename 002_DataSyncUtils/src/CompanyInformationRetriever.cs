/*
 * Wraps native calls for the company file: the constructor fetches a native file-manager pointer,
 * which callers read back, and the other methods pass straight through to native routines.
 */
using System;

internal unsafe partial class CompanyInformationRetriever : IDisposable
{
	//internal use for the company files
	private DBMgr.IDBFileMgr* m_pFileMgr;

	private static int CRYPT_BUF_SIZE = 4096;

	public CompanyInformationRetriever()
	{
		m_pFileMgr = NativeMethods.GetNewFileMgrForQBFile();
	}

	public ushort GetCurrentLoggedinQBUserID()
	{
		return NativeMethods.GetCurrentUserID();
	}

	public DBMgr.IDBFileMgr* GetActiveFileManager()
	{
		return m_pFileMgr;
	}

	public void ClearQIMKeys()
	{
		NativeMethods.ClearKeysOfQBIdentityManager();
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
