/*
 * Declares the external-topic-handlers collection interface; IEnumerable allows foreach, and
 * CoClass maps new ExternalTopicHandlers() to ExternalTopicHandlersClass.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [CoClass(typeof(ExternalTopicHandlersClass)), Guid("F6B0615E-E906-4CBC-8639-7A5A3FC5CE2D"), TypeLibType((short) 2)]
    public interface ExternalTopicHandlers : IExternalTopicHandlers, IEnumerable
    {
    }
}
