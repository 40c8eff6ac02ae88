/*
 * Wraps a COM handler that topics are added to and removed from. ComSourceInterfaces names
 * IExternalTopicHandlerEvents, so the handler also raises events through
 * IExternalTopicHandlerEvents_Event.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [Guid("5CDB3F02-17AA-4F60-B980-544CEB07C406"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("MindManager.IExternalTopicHandlerEvents\0\0"), TypeLibType((short) 2), ComImport]
    public class ExternalTopicHandlerClass : IExternalTopicHandler, ExternalTopicHandler, IExternalTopicHandlerEvents_Event
    {
        // Methods
        [DispId(0xeac5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddTopic([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);
        /// <summary>
        /// RemoveTopic, like AddTopic, takes the Topic as an interface pointer and returns nothing.
        /// </summary>
        [DispId(0xeac6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveTopic([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);
    }
}
