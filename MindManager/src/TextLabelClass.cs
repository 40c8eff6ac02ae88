using System;
using System.Runtime.InteropServices;

namespace MindManager
{
    // Zusammenfassung:
    //     Represents a text label. A text label is a mapping between a label name and a
    //     URL. Text label is shown in the status bar with the Go To command of the Hyperlink
    //     menu.
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C13CF9E0-6DDC-4FBF-91FA-ACD47CC49EE2")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class TextLabelClass : ITextLabel, TextLabel
    {
        // Zusammenfassung:
        //     Deletes the text label. This method is not available for the resource text labels;
        //     an attempt to delete a resource text label results in an error.
        [DispId(60100)]
        public virtual extern void Delete();
    }

}
