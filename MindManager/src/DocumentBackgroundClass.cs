/*
 * Wraps a COM document background that can insert or remove an image.
 */
namespace MindManager
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("4AF76813-9235-4097-972D-6EADEDF25225"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DocumentBackgroundClass : IDocumentBackground, DocumentBackground
    {
        /// <summary>
        /// Its DispIds 0x65 and 0x66 sit in a separate range from the other classes because each
        /// interface numbers its own members.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveImage();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)]
        public virtual extern void InsertImage([MarshalAs(UnmanagedType.BStr), In] string pVal);
    }
}
