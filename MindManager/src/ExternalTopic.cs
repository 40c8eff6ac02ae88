/*
 * Declares the external-topic interface; CoClass makes new ExternalTopic() create an
 * ExternalTopicClass COM instance.
 */
namespace MindManager
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [Guid("485B5886-3A6C-436C-9E09-F957052E6EB9"), TypeLibType((short) 2), CoClass(typeof(ExternalTopicClass))]
    public interface ExternalTopic : IExternalTopic
    {
    }
}
