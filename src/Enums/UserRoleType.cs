namespace LANBERO.Shared.Enums;

/// <summary>
/// Represents specific user roles within the application, defining types of users and their capabilities,
/// such as administrative rights or standard user access.
/// <para>
/// This class extends from <see cref="CustomEnumeration"/>, adding flexibility and additional features
/// over the default enum capabilities.
/// </para>
/// </summary>
public class UserRoleType : CustomEnumeration
{
    /// <summary>
    /// FromValue and CompareTo use Ids 1 to 5, so SuperAdmin sorts first and Client last;
    /// renumbering changes both.
    /// </summary>
    public static UserRoleType SuperAdmin = new(1, nameof(SuperAdmin));
    public static UserRoleType Admin = new(2, nameof(Admin));
    public static UserRoleType Subscriber = new(3, nameof(Subscriber));
    public static UserRoleType User = new(4, nameof(User));
    public static UserRoleType Client = new(5, nameof(Client));

    public UserRoleType(int id, string name) : base(id, name) { }

    public override CustomEnumeration Clone()
    {
        return new UserRoleType(Id, Name);
    }
}
