using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace MindManager
{
    [Guid("1E0339EC-74EB-4BAE-A87D-7BE5C5DA2739")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class TextLabelsClass : ITextLabels, TextLabels, IEnumerable
    {
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();

        // Zusammenfassung:
        //     Adds a new text label. The label's URI is set automatically to homeURI#companyname
        //     (where the homeURI points to the currently opened mind map). User-defined text
        //     labels are stored in the mind map file. An exception is thrown if the topic
        //     already contains a text label name. Since the Map Markers are stored as text
        //     labels, an exception is thrown if the argument text label name contains the "#mmvu"
        //     string. The function does nothing (no error is generated) when the text label
        //     name refers to a resource text label.
        //
        // Parameter:
        //   pName:
        //     A String with the new text label name. This string cannot incluide the {} characters
        //     unless the argument toggleIfMapMarker is false.
        //
        //   toggleIfMapMarker:
        //     A Boolean that specifies whether the function should attempt to toggle (add
        //     or remove) a map marker if the new label name equals to some existing map marker,
        //     or not.
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(60100)]
        public virtual extern TextLabel AddTextLabel([In][MarshalAs(UnmanagedType.BStr)] string pName, [In] bool toggleIfMapMarker = true);

        //
        // Zusammenfassung:
        //     Removes the text label by its name. User-defined text labels are stored in the
        //     mind map file. Resource text labels are hardwired in the MindManager binary.
        //
        // Parameter:
        //   pName:
        //     A String with the text label name.
        [DispId(60101)]
        public virtual extern void RemoveTextLabel([In][MarshalAs(UnmanagedType.BStr)] string pName);

        //
        // Zusammenfassung:
        //     Removes all user-defined text labels.
        [DispId(60102)]
        public virtual extern void RemoveAll();

        //
        // Zusammenfassung:
        //     Returns the Boolean value indicating whether the text label exists.
        //
        // Parameter:
        //   pName:
        //     A String with the text label name.
        [DispId(60103)]
        public virtual extern bool ContainsTextLabel([In][MarshalAs(UnmanagedType.BStr)] string pName);

        //
        // Zusammenfassung:
        //     Returns the TextLabel object based on the text label name.
        //
        // Parameter:
        //   pName:
        //     A String with the text label name.
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(60104)]
        public virtual extern TextLabel GetTextLabel([In][MarshalAs(UnmanagedType.BStr)] string pName);
    }
}
