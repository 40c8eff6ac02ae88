/*
 * Imported COM interface over ICustomPropertyFormatDefinition, so new
 * CustomPropertyFormatDefinition() creates a CustomPropertyFormatDefinitionClass instance.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("94EAAEE4-1FE5-475B-ABB7-8C3C70FE4553"), CoClass(typeof(CustomPropertyFormatDefinitionClass)), TypeLibType((short) 2)]
    public interface CustomPropertyFormatDefinition : ICustomPropertyFormatDefinition
    {
    }
}
