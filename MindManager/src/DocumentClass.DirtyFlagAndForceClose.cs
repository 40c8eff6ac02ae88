/*
 * Adds three extern methods to DocumentClass that take no arguments and return nothing. The
 * runtime forwards each call by its dispatch ID to the COM document object.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComSourceInterfaces("MindManager.IDocumentEvents\0\0")]
    public partial class DocumentClass : IDocument, Document
    {
        // Methods
        [DispId(0x3fa), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearDirtyFlag();
        /// <summary>
        /// TypeLibFunc(0x40) is the FHidden flag, which marks these three methods as not to be
        /// shown to users of the type library.
        /// </summary>
        [TypeLibFunc(0x40), DispId(0x3fb), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetDirtyFlag();
        [DispId(0x3fc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40)]
        public virtual extern void ForceClose();
    }
}
