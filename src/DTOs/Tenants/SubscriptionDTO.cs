using LANBERO.Shared.Enums;

namespace LANBERO.Shared.DTOs.Tenants;

// Data Transfer Object for Subscription response
public class SubscriptionDTO
{
    // Name of the plan
    public required string PlanName { get; set; }

    // Subscription fees
    public decimal SubscriptionFees { get; set; }

    // Currency code
    public required string Currency { get; set; }

    // Start date of the subscription
    public DateTimeOffset StartDate { get; set; }

    // End date of the subscription
    public DateTimeOffset? EndDate { get; set; }

    // Start date of the trial period
    public DateTimeOffset? TrialStartDate { get; set; }

    // End date of the trial period
    public DateTimeOffset? TrialEndDate { get; set; }

    // Date when the subscription was cancelled/uncancelled
    public DateTimeOffset? UnSubscribedOn { get; set; }

    // Status of the subscription
    public SubscriptionStatus Status { get; set; }

    // Billing cycle
    public BillingCycle BillingCycle { get; set; }

    // Next billing date
    public DateTimeOffset NextBillingDate { get; set; }

    // Indicates whether it is a free trial
    public bool IsFreeTrial { get; set; }

    // Description of the plan
    public required string PlanDescription { get; set; }
}
