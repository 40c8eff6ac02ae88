/*
 * Imported COM interface over IBusinessTypeVariations, so new BusinessTypeVariations() creates a
 * BusinessTypeVariationsClass instance.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("F4D3809C-7FD4-401B-A868-CE9069FB6DCB"), CoClass(typeof(BusinessTypeVariationsClass)), TypeLibType((short) 2)]
    public interface BusinessTypeVariations : IBusinessTypeVariations
    {
    }
}
