/*
 * Wraps a COM sketch object that can be deleted, or saved as a graphic to a path either through
 * Save or through SaveWithSize, which also passes a width and a height as ints.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 2), Guid("24B5BAD5-1F39-49D0-A0EE-79D8EF1B7E83"), ClassInterface((short) 0)]
    public class SketchClass : ISketch, Sketch
    {
        /// <summary>
        /// The three DispIds run from 0xeac4 (60100) to 0xeac6 (60102).
        /// </summary>
        [DispId(0xeac5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        [DispId(0xeac4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save([In, MarshalAs(UnmanagedType.BStr)] string pPath, [In] MmGraphicType graphicType);
        [DispId(0xeac6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveWithSize([In, MarshalAs(UnmanagedType.BStr)] string pPath, [In] MmGraphicType graphicType, [In] int Width, [In] int Height);
    }
}
