/*
 * Declares the members of the application object. One method returns a file dialog for a given
 * MmFileDialogType, and read-only properties return the active document, task panes, command bars,
 * commands, events, map parts, option panes and the business type registry.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The value 4288 combines the dual, non-extensible and dispatchable TypeLibTypeFlags.
    /// </summary>
    [TypeLibType((short) 4288)]
    public interface IApplication
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        FileDialog GetFileDialog([In] MmFileDialogType DialogType);
        Document ActiveDocument { [return: MarshalAs(UnmanagedType.Interface)] get; }
        TaskPanes TaskPanes { [return: MarshalAs(UnmanagedType.Interface)] get; }
        CommandBars CommandBars { get; }
        Commands Commands { get; }
        Events Events { get; }
        MapParts MapParts { get; }
        OptionPanes OptionPanes { get; }
        BusinessTypeRegistry BusinessTypeRegistry { get; }
    }
}
