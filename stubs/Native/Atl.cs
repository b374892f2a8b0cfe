// Stand-in for the ATL and STLport classes the native half of 007 instantiates (atlbase.h, atlcomcli.h,
// string): plain declarations, and the helpers it calls (en, ey, ez, bdd and bde under their compiled names).
using System.Runtime.InteropServices;

namespace ATL
{
    public struct CComBSTR { }
    public struct CComVariant { }
    public struct CComCriticalSection { }
    public struct CHandle { }
    public struct CRegKey { }
    public struct CAtlException { }
    public struct CAtlReleaseManagedClassFactories { }
    public unsafe struct CComPtr { public IUnknown* p; }
    public unsafe struct CComQIPtr { public IUnknown* p; }
    public struct en { }
    public struct ey { }
    public struct ez { }

    public static unsafe class Atl
    {
        /// <summary>AtlThrow: raises the HRESULT as an exception.</summary>
        public static void AtlThrow(int hr)
        {
            Marshal.ThrowExceptionForHR(hr);
        }

        public static void _AtlRaiseException(int hr)
        {
            Marshal.ThrowExceptionForHR(hr);
        }

        /// <summary>AtlComPtrAssign: keeps a reference on lp, releases the old one.</summary>
        public static IUnknown* AtlComPtrAssign(ey* pp, IUnknown* lp)
        {
            if (lp != null) Marshal.AddRef((System.IntPtr)lp);
            IUnknown* old = *(IUnknown**)pp;
            *(IUnknown**)pp = lp;
            if (old != null) Marshal.Release((System.IntPtr)old);
            return lp;
        }

        /// <summary>AtlComQIPtrAssign for the same interface: as AtlComPtrAssign.</summary>
        public static IUnknown* AtlComQIPtrAssign(en* pp, IUnknown* lp)
        {
            return AtlComPtrAssign((ey*)pp, lp);
        }

        /// <summary>CComPtr's destructor: releases the held reference.</summary>
        public static void bdd(ez* pp)
        {
            IUnknown* p = *(IUnknown**)pp;
            if (p != null) Marshal.Release((System.IntPtr)p);
        }

        /// <summary>CComPtr assignment from a raw interface pointer.</summary>
        public static IUnknown* bde(ez* pp, IUnknown* lp)
        {
            return AtlComPtrAssign((ey*)pp, lp);
        }
    }
}

namespace stlp_std
{
    /// <summary>std::string: the host hands its character data, a null-terminated char array.</summary>
    public unsafe struct basic_string { public sbyte* _M_start; }

    public static unsafe class Strings
    {
        /// <summary>std::string::c_str.</summary>
        public static sbyte* c_str(basic_string* s)
        {
            return s->_M_start;
        }
    }
}
