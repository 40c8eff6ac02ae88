/*
 * Imported COM interface over IBusinessTypeVariation, so new BusinessTypeVariation() creates a
 * BusinessTypeVariationClass instance.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("9955BA78-11F6-4C25-90D7-D0F6A36B831F"), CoClass(typeof(BusinessTypeVariationClass)), TypeLibType((short) 2)]
    public interface BusinessTypeVariation : IBusinessTypeVariation
    {
    }
}
