/*
 * Lists the review comments on an object. A caller can add one with text, an optional author and
 * an optional date, or clear them all at once.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x10C0), Guid("28AD91B4-C387-42CD-9CB1-EF3322BAB401")]
    public interface IReviewComments : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Date carries a DateTimeConstant default, so C# callers may omit it just like
        /// pAuthorName. The value crosses to COM as an automation date.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] [return: MarshalAs(UnmanagedType.Interface)]
        ReviewComment Add([In, MarshalAs(UnmanagedType.BStr)] string pText, [Optional, MarshalAs(UnmanagedType.BStr), In, DefaultParameterValue("")] string pAuthorName, [DateTimeConstant(599264352000000000L), Optional, In] DateTime Date);
        /// <summary>
        /// Clears every comment in one call, with no need to enumerate them and call Delete on
        /// each.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        void RemoveAll();
    }
}
