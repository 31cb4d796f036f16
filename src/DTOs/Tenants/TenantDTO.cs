using LANBERO.Shared.DTOs.Users;
using LANBERO.Shared.Enums;

namespace LANBERO.Shared.DTOs.Tenants;

// Data Transfer Object for Tenant entity
public class TenantDTO
{
    /// <summary>
    /// Name and Admin are required members, so the compiler rejects any construction that leaves
    /// either of them out.
    /// </summary>
    public Guid Id { get; set; }
    // Tenant name
    public required string Name { get; set; }

    // Name of the plan
    public string? PlanName { get; set; }

    // Subscription fees
    public decimal SubscriptionFees { get; set; }

    // Currency code
    public string? Currency { get; set; }

    // Billing cycle
    public BillingCycle BillingCycle { get; set; }

    // External identifier
    public string? ExternalId { get; set; }

    // Total number of users
    public int TotalUsers { get; set; }

    // Total number of clients
    public int TotalClients { get; set; }

    // Creation date
    public DateTimeOffset CreatedOn { get; set; }

    // Tenant admin user information
    public required UserDTO Admin { get; set; }
}
