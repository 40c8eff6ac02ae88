/*
 * Declares the document interface; its CoClass attribute makes new Document() create a
 * DocumentClass COM instance.
 */
namespace MindManager
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [Guid("68413216-B126-40AE-8C74-46BB364D0552"), CoClass(typeof(DocumentClass)), TypeLibType((short) 2)]
    public interface Document : IDocument
    {
    }
}
