/*
 * Wraps a COM event object. ComSourceInterfaces names IEventEvents as the source interface, so
 * handlers added to Fire receive the calls that the COM object raises.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, ComSourceInterfaces("MindManager.IEventEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2), Guid("4CCC1CD0-C738-474C-A303-C18DEB4A4AE2")]
    public class EventClass : IEvent, Event, IEventEvents_Event
    {
        // Methods
        [DispId(0xc1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Commit();
        /// <summary>
        /// Enabled is both read and written through the COM object.
        /// </summary>
        public virtual extern bool Enabled { get; set; }
        /// <summary>
        /// Adding a handler subscribes through IEventEvents_Event to the COM source; handlers get
        /// nothing until one is attached.
        /// </summary>
        public virtual extern event IEventEvents_FireEventHandler Fire;
    }
}
