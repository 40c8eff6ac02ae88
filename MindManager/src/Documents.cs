/*
 * Declares the documents collection interface; IEnumerable lets foreach walk it, and CoClass maps
 * new Documents() to DocumentsClass.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [TypeLibType((short) 2), Guid("A1971675-A424-477F-8C2C-9962EC6B83AF"), CoClass(typeof(DocumentsClass))]
    public interface Documents : IDocuments, IEnumerable
    {
    }
}
