using System;
using System.Runtime.InteropServices;

namespace MindManager
{
    [Guid("D48F6202-09A9-4D25-A849-F58FACFBFC66")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class TitleClass : ITitle, Title
    {
        // Zusammenfassung:
        //     Inserts plain text into the title of the topic.
        //
        // Parameter:
        //   pText:
        //     Plain text to be inserted.
        //
        //   position:
        //     The character before which the text is inserted (1 inserts text to the start
        //     of the title text).
        [DispId(60101)]
        public virtual extern void InsertText([In] int position, [In][MarshalAs(UnmanagedType.BStr)] string pText);

        //
        // Zusammenfassung:
        //     Inserts text in RTF format into the title of the topic.
        //
        // Parameter:
        //   pText:
        //     Text in RTF format to be inserted.
        //
        //   position:
        //     The character before which the text is inserted (1 inserts text to the start
        //     of the title text).
        [DispId(60102)]
        public virtual extern void InsertTextRTF([In] int position, [In][MarshalAs(UnmanagedType.BStr)] string pText);

        //
        // Zusammenfassung:
        //     Removes a range of the characters from the title of the topic.
        //
        // Parameter:
        //   position:
        //     The first character to remove (1 removes text from the start of the title text).
        //
        //   length:
        //     The count of characters to remove. Negative value removes all characters to
        //     the end of the title.
        [DispId(60103)]
        public virtual extern void RemoveText([In] int position = 1, [In] int length = -1);

        //
        // Zusammenfassung:
        //     Removes a range of the characters in RTF format from the title of the topic.
        //
        // Parameter:
        //   position:
        //     The first character to remove (1 removes text from the start of the title text).
        //
        //   length:
        //     The count of characters to remove. Negative value removes all characters to
        //     the end of the title.
        [DispId(60104)]
        public virtual extern void RemoveTextRTF([In] int position = 1, [In] int length = -1);

        //
        // Zusammenfassung:
        //     Returns true when the pen-enhanced notes of the topic are empty.
        [DispId(60105)]
        public virtual extern bool IsInkEmpty();

        //
        // Zusammenfassung:
        //     Exports the pen-enhanced notes of the topic.
        //
        // Parameter:
        //   ppPath:
        //     The full path of the exported EMF file. The application adds a proper extension
        //     to the file name when missing.
        [DispId(60106)]
        public virtual extern void ExportInk([In][Out][MarshalAs(UnmanagedType.BStr)] ref string ppPath);

        //
        // Zusammenfassung:
        //     Returns the specific part of the topic text.
        //
        // Parameter:
        //   MmDisplayTextFlags:
        //     The MmDisplayTextFlags enumeration value.
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(60107)]
        public virtual extern string GetDisplayText([In] int MmDisplayTextFlags);
    }

}
