/*
 * Exercises CustomEnumeration through the shared PermissionType, UserRoleType and FeatureType
 * members and a local Region subclass. It covers lookup by id and by name, equality and ordering
 * by runtime type and Id, the text ToString picks, and Clone. A new instance with the same Id but
 * another name still counts as equal to the shared member.
 */
using LANBERO.Shared.Enums;

namespace LANBERO.Shared.Tests;

public class EnumerationTests
{
    // A caller's own enumeration, the only way to give a member a FriendlyName.
    private class Region(int id, string name, string friendlyName) : CustomEnumeration(id, name, friendlyName)
    {
        /// <summary>
        /// The ! is needed because the primary constructor takes a non-null string. Every Region in
        /// these tests is built with a FriendlyName.
        /// </summary>
        public override CustomEnumeration Clone() => new Region(Id, Name, FriendlyName!);
    }

    [Fact]
    public void LooksUpMembersByTypeIdAndName()
    {
        Assert.Equal(8, CustomEnumeration.GetAll<PermissionType>().Count());
        // OrderBy on the members themselves goes through CompareTo, which orders by Id, so the
        // names come out in Id order with Client, Id 5, last.
        Assert.Equal(["SuperAdmin", "Admin", "Subscriber", "User", "Client"],
            CustomEnumeration.GetAll<UserRoleType>().OrderBy(r => r).Select(r => r.Name));
        // The two-argument GetAll also returns FeatureType subclasses. CanInvite, Id 100, sorts
        // before Users, Id 200.
        Assert.Equal([FeatureType.CanInvite, FeatureType.Users, FeatureType.Clients],
            CustomEnumeration.GetAll<FeatureType, FeatureType>().OrderBy(f => f));

        Assert.Same(UserRoleType.Client, CustomEnumeration.FromValue<UserRoleType>(5));
        Assert.Same(FeatureType.CanInvite, CustomEnumeration.FromValue<FeatureType>(100));
        Assert.Same(PermissionType.RBAC, CustomEnumeration.FromDisplayName<PermissionType>("RBAC"));
    }

    [Fact]
    public void UnknownIdOrNameThrows()
    {
        Assert.Throws<InvalidOperationException>(() => CustomEnumeration.FromValue<PermissionType>(99));
        Assert.Throws<InvalidOperationException>(() => CustomEnumeration.FromDisplayName<UserRoleType>("Owner"));
    }

    [Fact]
    public void ComparesByRuntimeTypeAndId()
    {
        // Name plays no part in equality or hashing, so hash-based sets would treat these two
        // instances as one member.
        Assert.Equal(UserRoleType.Admin, new UserRoleType(2, "Renamed"));
        Assert.Equal(UserRoleType.Admin.GetHashCode(), new UserRoleType(2, "Renamed").GetHashCode());
        // Matching Ids do not make members of different runtime types equal. The next line shows
        // this holds even when the Id and name both match.
        Assert.False(UserRoleType.Admin.Equals(PermissionType.UserManagement));
        Assert.False(new LimitFeatureType(1, "A").Equals(new ToggleFeatureType(1, "A")));
        Assert.False(UserRoleType.Admin.Equals(null!));

        Assert.True(UserRoleType.SuperAdmin.CompareTo(UserRoleType.Client) < 0);
        Assert.Equal(0, UserRoleType.User.CompareTo(new UserRoleType(4, "Other")));
    }

    [Fact]
    public void ToStringPrefersFriendlyName()
    {
        Assert.Equal("SuperUser", PermissionType.SuperUser.ToString());
        Assert.Equal("North Europe", new Region(1, "NorthEurope", "North Europe").ToString());
        // An empty FriendlyName is still preferred over Name, so ToString gives "" rather than
        // "Empty".
        Assert.Equal("", new Region(2, "Empty", "").ToString());
    }

    [Fact]
    public void CloneCopiesEveryType()
    {
        // Mixes a plain FeatureType with limit and toggle subclasses, so every Clone override must
        // return a distinct instance that is equal by Id and keeps its Name.
        CustomEnumeration[] members =
        [
            PermissionType.RBAC, UserRoleType.Subscriber, new FeatureType(1, "Reports"),
            FeatureType.Users, FeatureType.CanInvite
        ];

        foreach (var member in members)
        {
            var copy = member.Clone();

            Assert.NotSame(member, copy);
            Assert.Equal(member, copy);
            Assert.Equal(member.Name, copy.Name);
        }
    }
}
