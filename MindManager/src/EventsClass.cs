/*
 * Wraps the COM collection of events. It enumerates existing Event objects through the DispId -4
 * member, which is marshalled into an IEnumerator. It also registers new document or
 * user-interface events, returning each as an Event whose Fire handlers the caller attaches
 * afterward.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("5EB85379-BF3D-4250-8DE3-FC24FD37083B"), TypeLibType((short) 2)]
    public class EventsClass : IEvents, Events, IEnumerable
    {
        // Methods
        [TypeLibFunc(1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// eventMask is a plain int. onBefore and onAfter are separate booleans, and pSource is
        /// marshalled as an IDispatch pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][DispId(100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Event AddDocumentEvent([In] int eventMask, [In] bool onBefore, [In] bool onAfter, [MarshalAs(UnmanagedType.IDispatch), In] object pSource);
        /// <summary>
        /// Has the same argument shape as AddDocumentEvent but reaches a different COM method
        /// through its own dispatch ID.
        /// </summary>
        [DispId(0x65)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Event AddUserInterfaceEvent([In] int eventMask, [In] bool onBefore, [In] bool onAfter, [In, MarshalAs(UnmanagedType.IDispatch)] object pSource);
    }
}
