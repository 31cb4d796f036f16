using LANBERO.Shared.Enums;

namespace LANBERO.Shared.DTOs
{
    /// Data Transfer Object for SubscriptionState response
    public class SubscriptionState
    {
        /// Unique identifier for the checkout session
        public Guid? SessionId { get; set; }

        /// Current state of the subscription process
        public SubscriptionProcessState State { get; set; }
    }
}
