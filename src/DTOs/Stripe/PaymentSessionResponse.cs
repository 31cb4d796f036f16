namespace LANBERO.Shared.DTOs.Stripe
{
    /// <summary>
    /// Data Transfer Object for payment session response from server to UI
    /// </summary>
    public class PaymentSessionResponse : PaymentSessionRequest
    {
        /// <summary>
        /// Client secret from provider to initialize client
        /// </summary>
        public string? ClientSecret { get; set; }

        /// <summary>
        /// The public key from the payment provider to enable Front End Payment processing through secret client
        /// </summary>
        public string? ClientKey { get; set; }

        /// <summary>
        /// Payment intent Id from provider
        /// </summary>
        public required string PaymentIntentId { get; set; }

        /// <summary>
        /// Current status of the payment intent
        /// </summary>
        public required string PaymentIntentStatus { get; set; }

        /// <summary>
        /// Indicates whether the payment intent setup is complete
        /// </summary>
        public bool IsSetup { get; set; }
    }
}
