/*
 * Imported COM interface exposing the IBaselines members, creatable through its BaselinesClass
 * coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("C489272B-F39E-4702-85A2-9B5AFA1DA2E8"), CoClass(typeof(BaselinesClass)), TypeLibType((short) 2)]
    public interface Baselines : IBaselines
    {
    }
}
