namespace LANBERO.Shared.Enums
{
    // Type of an organisation, after the roles that UserRoleType names
    public enum OrganisationTypeId
    {
        Subscriber = 1,
        Client = 2
    }
}
