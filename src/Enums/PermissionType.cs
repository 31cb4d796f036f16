namespace LANBERO.Shared.Enums;

/// <summary>
/// Represents distinct permission types within the subscription system.
/// Each permission type indicates a specific capability or administrative action that can be granted
/// to users or roles, allowing for fine-grained access control across the application.
/// <para>
/// Implement <see cref="CustomEnumeration"/> to provide consistent enumeration behavior with added metadata.
/// </para>
/// </summary>
public class PermissionType : CustomEnumeration
{
    /// <summary>
    /// FromValue resolves members by Ids 1 to 8, so changing an Id changes which member a stored
    /// value maps to. Every public static field here must be a PermissionType, or GetAll throws.
    /// </summary>
    public static PermissionType SuperUser = new(1, nameof(SuperUser));
    public static PermissionType UserManagement = new(2, nameof(UserManagement));
    public static PermissionType RBAC = new(3, nameof(RBAC));
    public static PermissionType GroupManagement = new(4, nameof(GroupManagement));
    public static PermissionType SiteManagement = new(5, nameof(SiteManagement));
    public static PermissionType SubscriptionConfiguration = new(6, nameof(SubscriptionConfiguration));
    public static PermissionType PaymentManagement = new(7, nameof(PaymentManagement));
    public static PermissionType SubscriptionManagement = new(8, nameof(SubscriptionManagement));

    public PermissionType(int id, string name) : base(id, name) { }

    public override CustomEnumeration Clone()
    {
        return new PermissionType(Id, Name);
    }
}
