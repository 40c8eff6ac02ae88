/*
 * Imported COM interface exposing the ICellRange members, creatable through its CellRangeClass
 * coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("6CBBDD93-5D32-43B0-935B-9D1D81CC806E"), CoClass(typeof(CellRangeClass)), TypeLibType((short) 2)]
    public interface CellRange : ICellRange
    {
    }
}
