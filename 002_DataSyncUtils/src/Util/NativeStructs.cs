/*
 * Managed mirrors of native value types, each handled through pointers. RefCountedBuffer copies
 * share one data pointer and bump a count kept in a header before the data. StlpSequence hands
 * copy and destroy to native code. GCHandleHolder duplicates by allocating a new handle to the
 * same object.
 */
using System;
using System.Runtime.InteropServices;

namespace Util
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct RefCountedBuffer
    {
        private sbyte* m_pData;

        public static void AssignRef(RefCountedBuffer* target, RefCountedBuffer* source)
        {
            byte* data = (byte*)source->m_pData;
            // The header starts 16 bytes before the data; when bit 3 of its third byte is set the
            // count is left alone, otherwise the 16-bit count at the header start rises by one.
            if (data != null && (*(data - 16 + 2) & 8) == 0)
            {
                *(short*)(data - 16) = (short)(*(ushort*)(data - 16) + 1);
            }
            // Both structs now point at the same buffer.
            target->m_pData = source->m_pData;
        }

        public static void Destroy(RefCountedBuffer* target)
        {
            NativeMethods.ReleaseRefCountedBuffer(target);
        }
    }
}

namespace stlp_std
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal unsafe struct StlpSequence
    {
        public static void CopyFrom(StlpSequence* target, StlpSequence* source)
        {
            NativeMethods.CopySequence(target, source);
        }

        public static void Destroy(StlpSequence* target)
        {
            NativeMethods.DestroySequence(target);
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct GCHandleHolder
{
    private IntPtr m_handle;

    public static void Duplicate(GCHandleHolder* target, GCHandleHolder* source)
    {
        GCHandle sourceHandle = GCHandle.FromIntPtr(source->m_handle);
        // The target gets its own handle, so each holder must be freed separately.
        target->m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
    }

    public static void FreeHandle(GCHandleHolder* target)
    {
        GCHandle handle = GCHandle.FromIntPtr(target->m_handle);
        handle.Free();
        // Zeroed so the holder no longer refers to the freed handle.
        target->m_handle = IntPtr.Zero;
    }
}
