/*
 * Wraps a COM data container that can insert a table or a custom properties object, report its
 * type and visibility, and remove itself. Its members forward through interop to the native
 * object.
 */
namespace MindManager
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, Guid("ED1E5A94-68E2-4EC7-87E7-BE8919BEBEA6")]
    public class DataContainerClass : IDataContainer, DataContainer
    {
        /// <summary>
        /// Each insert returns the new native object wrapped as an interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac4)]
        public virtual extern Table InsertTable();
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac5)]
        public virtual extern CustomProperties InsertCustomProperties();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac6)]
        public virtual extern void RemoveDataContainer();
        /// <summary>
        /// Read-only, so setting custom properties goes through InsertCustomProperties instead.
        /// </summary>
        public virtual extern CustomProperties CustomProperties { get; }
        public virtual extern MmDataContainerType DataContainerType { get; }
        public virtual extern bool Visible { get; set; }
    }
}
