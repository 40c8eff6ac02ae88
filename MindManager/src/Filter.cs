/*
 * Declares the filter interface; CoClass makes new Filter() create a FilterClass COM instance.
 */
namespace MindManager
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [TypeLibType((short) 2), Guid("41916063-9185-4E3E-AEE3-68B1797990BA"), CoClass(typeof(FilterClass))]
    public interface Filter : IFilter
    {
    }
}
