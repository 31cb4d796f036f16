using LANBERO.Shared.Enums;

namespace LANBERO.Shared.DTOs.Clients
{   // Data Transfer Object for creating or updating a client
    /// <summary>
    /// Id stays Guid.Empty unless it is set. The four required strings must be given, or
    /// construction does not compile.
    /// </summary>
    public class ClientDTO
    {
        // Gets or sets the ID of the client.
        public Guid Id { get; set; } = Guid.Empty;

        // Type of the organisation.
        public OrganisationTypeId OrganisationType { get; set; }
     
        // Gets or sets the ID of the parent organisation admin.
        public Guid ParentOrganisationAdminId { get; set; }

        // Name of the organisation.
        public required string OrganisationName { get; set; }

        // First name of the contact person.
        public required string ContactFirstName { get; set; }

        // Last name of the contact person.
        public required string ContactLastName { get; set; }

        // Email address of the contact person.
        public required string ContactEmail { get; set; }
    }
}
