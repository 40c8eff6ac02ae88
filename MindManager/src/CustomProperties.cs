/*
 * Inherits the ICustomProperties members and names CustomPropertiesClass as its coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [CoClass(typeof(CustomPropertiesClass)), TypeLibType((short) 2)]
    public interface CustomProperties : ICustomProperties
    {
    }
}
