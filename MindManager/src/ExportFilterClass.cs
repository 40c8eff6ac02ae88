/*
 * Wraps a COM export filter whose only method here is Commit. ComSourceInterfaces names
 * IExportFilterEvents, so the filter also raises COM events through IExportFilterEvents_Event.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// Commit uses dispatch ID 0xc1d, the same as EventClass.Commit.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2), ComSourceInterfaces("MindManager.IExportFilterEvents\0\0"), Guid("E43398B2-D28A-4B16-8F3F-1F25E0EEBA2E")]
    public class ExportFilterClass : IExportFilter, ExportFilter, IExportFilterEvents_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc1d)]
        public virtual extern void Commit();
    }
}
