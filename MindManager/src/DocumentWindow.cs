/*
 * Declares the document-window interface; CoClass makes new DocumentWindow() create a
 * DocumentWindowClass COM instance.
 */
namespace MindManager
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [CoClass(typeof(DocumentWindowClass)), Guid("FBA50AD5-A495-4243-A9F9-6631A8E1C498"), TypeLibType((short) 2)]
    public interface DocumentWindow : IDocumentWindow
    {
    }
}
