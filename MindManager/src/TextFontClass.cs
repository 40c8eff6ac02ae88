using System;
using System.Runtime.InteropServices;

namespace MindManager
{
    // Zusammenfassung:
    //     Represents attributes of text: font, font size, etc.
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("C4611F3E-5F65-42E5-B469-DC09C25D8BCA")]
    public class TextFontClass : ITextFont, TextFont
    {
        // Zusammenfassung:
        //     Sets the specific attribute to Automatic.
        [DispId(51101)]
        public virtual extern void SetAutomatic([In] int attributeFlags);

        //
        // Zusammenfassung:
        //     Returns True when the specific attribute is Automatic.
        [DispId(52101)]
        public virtual extern bool IsAttributeAutomatic([In] int attributeFlags);

        //
        // Zusammenfassung:
        //     Sets the specific attribute of the object to false.
        [DispId(52102)]
        public virtual extern void SetAttributeAutomatic([In] int attributeFlags);
        public virtual extern bool Bold { get; set; }
        public virtual extern float Size { get; set; }
    }

}
