using LANBERO.Shared.Enums;

namespace LANBERO.Shared.DTOs
{
    // Data Transfer Object for payment summary response
    public class PaymentSummaryResponse
    {
        // Subscription price
        public decimal Price { get; set; }

        // Subscription description
        public required string Description { get; set; }

        // Subscription title
        public required string Title { get; set; }

        // Currency code
        public required string Currency { get; set; }

        // Plan ID
        public Guid PlanId { get; set; }

        // Billing cycle
        public BillingCycle BillingCycle { get; set; }

        // Organisation name
        public required string Organisation { get; set; }

        // Session ID
        public Guid Sessionid { get; set; }
    }
}
