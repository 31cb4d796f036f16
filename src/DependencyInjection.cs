/*
 * Declares an empty public class that holds no members or registrations.
 */
namespace LANBERO.Shared
{
    public class DependencyInjection
    {
    }
}
