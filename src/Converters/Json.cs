/*
 * Declares an empty public class with no members or behaviour.
 */
namespace LANBERO.Shared.Converters
{
    public class Json
    {
    }
}
