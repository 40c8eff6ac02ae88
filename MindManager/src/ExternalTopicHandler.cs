/*
 * Declares the external-topic-handler interface; CoClass makes new ExternalTopicHandler() create
 * an ExternalTopicHandlerClass COM instance.
 */
namespace MindManager
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [Guid("9B7F070F-628A-4491-8B34-61D5E2AAC53C"), CoClass(typeof(ExternalTopicHandlerClass)), TypeLibType((short) 2)]
    public interface ExternalTopicHandler : IExternalTopicHandler
    {
    }
}
