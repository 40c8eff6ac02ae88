/*
 * Declares the event interface; it joins IEvent with the event-source interface so handlers can be
 * attached, and CoClass maps it to EventClass.
 */
namespace MindManager
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [Guid("9307A810-171D-4F10-BDC1-C0D4A0F3D833"), TypeLibType((short) 2), CoClass(typeof(EventClass))]
    public interface Event : IEvent, IEventEvents_Event
    {
    }
}
