/*
 * Imported COM interface over ICustomPropertyFormat, so new CustomPropertyFormat() creates a
 * CustomPropertyFormatClass instance.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("68E37A7C-DC2D-48F1-88FE-2E5E0788E2BA"), CoClass(typeof(CustomPropertyFormatClass)), TypeLibType((short) 2)]
    public interface CustomPropertyFormat : ICustomPropertyFormat
    {
    }
}
