/*
 * Declares a single print range with read-only Start and End bounds and a Delete call;
 * PrintRanges.Add and PrintRanges.Item return it.
 */
namespace Office2000.PowerPoint
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("9149345F-5A91-11CF-8700-00AA0060263B"), ComImport]
    public interface PrintRange
    {
        [DispId(0x7d1)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x7d2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Neither Start nor End has a setter, so moving a range through these interfaces means
        /// calling Delete and then PrintRanges.Add with the new bounds.
        /// </summary>
        [DispId(0x7d3)]
        int Start { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d3)] get; }
        [DispId(0x7d4)]
        int End { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d4)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d5)]
        void Delete();
    }
}
