/*
 * Declares an empty public class with no fields, properties or methods.
 */
namespace LANBERO.Shared.Enums
{
    public class EmptyClass
    {
    }
}
