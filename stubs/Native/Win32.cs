// Stand-in for the Win32, OLE and C runtime declarations the native half of 007 uses (windows.h,
// oleauto.h, stdlib.h): the handle and data types as plain declarations, the functions as P/Invokes.
using System;
using System.Runtime.InteropServices;

public struct HWND__ { }
public struct HKEY__ { }
public struct IUnknown { }
public struct _RTL_CRITICAL_SECTION { }
public struct tagVARIANT { }

public static unsafe class Win32
{
    [DllImport("kernel32.dll")]
    public static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

    [DllImport("oleaut32.dll")]
    public static extern char* SysAllocString(char* psz);

    [DllImport("oleaut32.dll")]
    public static extern char* SysAllocStringByteLen(sbyte* psz, uint len);

    [DllImport("oleaut32.dll")]
    public static extern uint SysStringByteLen(char* bstr);

    [DllImport("oleaut32.dll")]
    public static extern void SysFreeString(char* bstrString);

    [DllImport("oleaut32.dll")]
    public static extern int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc);

    [DllImport("oleaut32.dll")]
    public static extern int VarBstrCmp(char* bstrLeft, char* bstrRight, uint lcid, uint dwFlags);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int atoi(sbyte* str);
}
