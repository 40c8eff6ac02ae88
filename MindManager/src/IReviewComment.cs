/*
 * Declares a review comment COM object whose only member removes that comment.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("EBB73970-A3ED-46BE-B332-44D7334BD732"), TypeLibType((short) 0x10C0)]
    public interface IReviewComment
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        void Delete();
    }
}
