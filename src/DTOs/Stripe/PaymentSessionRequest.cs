namespace LANBERO.Shared.DTOs.Stripe
{
    /// <summary>
    /// Data Transfer Object for payment session request
    /// </summary>
    public class PaymentSessionRequest
    {
        /// <summary>
        /// Session ID
        /// </summary>
        public Guid? SessionId { get; set; }
    }
}
