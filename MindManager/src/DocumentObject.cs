/*
 * Declares the imported document-object interface; CoClass makes new DocumentObject() create a
 * DocumentObjectClass COM instance.
 */
namespace MindManager
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, CoClass(typeof(DocumentObjectClass)), TypeLibType((short) 2), Guid("A7FFC0CF-68E5-44CD-B022-EBC569DB5071")]
    public interface DocumentObject : IDocumentObject
    {
    }
}
