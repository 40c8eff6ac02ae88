/*
 * Declares the events collection interface; IEnumerable enables foreach, and CoClass maps new
 * Events() to EventsClass.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [TypeLibType((short) 2), Guid("6C624422-4BB9-4E9C-9E6A-BF1226E879C9"), CoClass(typeof(EventsClass))]
    public interface Events : IEvents, IEnumerable
    {
    }
}
