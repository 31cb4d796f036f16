namespace LANBERO.Shared.DTOs.Stripe
{
    /// <summary>
    /// Represents an DTO that provides a record of a checkout session status.
    /// </summary>
    /// <remarks>This DTO is typically used to relay updates about the payment's progress or outcome, such as
    /// confirming payment completion.</remarks>
    public class PaymentSessionStatusRequest : PaymentSessionRequest
    {
        /// <summary>
        /// Client secret from provider to initialize client
        /// </summary>
        public string? ClientSecret { get; set; }

        /// <summary>
        /// Payment intent Id from provider
        /// </summary>
        public required string PaymentIntentId { get; set; }

        /// <summary>
        /// Current status of the payment intent
        /// </summary>
        public required string PaymentIntentStatus { get; set; }

        /// <summary>
        /// Type of Action on the payment intent
        /// </summary>
        public required string SessionType { get; set; }
    }
}
