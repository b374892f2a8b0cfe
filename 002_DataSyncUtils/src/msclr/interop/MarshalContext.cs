/*
 * Tracks native copies of strings made for interop and frees them on dispose. marshal_context
 * keeps a list of cleanup nodes and disposes each one that implements IDisposable. The two string
 * node types release an ANSI pointer through a native free routine or a UTF-16 buffer allocated
 * with StringToHGlobalUni.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class context_node_base
    {
        public static bool _Needs_Context = true;
    }

    internal class marshal_context : IDisposable
    {
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        private void ReleaseNodes()
        {
            // Nodes are disposed in list order; entries that do not implement IDisposable are
            // skipped.
            foreach (object node in _clean_up_list)
            {
                IDisposable disposable = node as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // Nodes are released only on an explicit Dispose, not on a finalizer path.
            if (disposing)
            {
                ReleaseNodes();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal unsafe class NativeAnsiString : context_node_base, IDisposable
    {
        private sbyte* _ptr;

        private void ReleasePointer()
        {
            // Only a non-null pointer reaches the native free routine.
            if (_ptr != null)
            {
                NativeMethods.FreeMemory(_ptr);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            ReleasePointer();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal unsafe class NativeUnicodeString : context_node_base, IDisposable
    {
        private IntPtr _ip;

        /// <summary>
        /// Copies the string into unmanaged UTF-16 memory and writes its address into the caller's
        /// pointer, which stays valid until this node is disposed; a null string gives a zero
        /// handle.
        /// </summary>
        public NativeUnicodeString(char** _to_object, string _from_object)
        {
            _ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)_ip.ToPointer();
        }

        /// <summary>
        /// FreeHGlobal runs only for a non-zero handle, and the handle is reset afterward.
        /// </summary>
        private void ReleaseHandle()
        {
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
                _ip = IntPtr.Zero;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            ReleaseHandle();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
