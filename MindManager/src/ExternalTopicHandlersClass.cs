/*
 * Wraps the COM collection of external-topic handlers. It can be enumerated with foreach because
 * the DispId -4 member's COM enumerator is marshalled into an IEnumerator. Add takes no arguments
 * and returns the newly created handler.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, Guid("D59D3022-9248-46C3-9C4D-E52CCD1FF77F"), ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2)]
    public class ExternalTopicHandlersClass : IExternalTopicHandlers, ExternalTopicHandlers, IEnumerable
    {
        // Methods
        [TypeLibFunc(1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The new handler comes back as an ExternalTopicHandler interface pointer; topics are then
        /// attached to it with AddTopic.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][DispId(0xeac4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ExternalTopicHandler Add();
    }
}
