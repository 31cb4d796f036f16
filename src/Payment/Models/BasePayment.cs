/*
 * Base for payment provider settings; subclasses assign PaymentType through the protected setter.
 */
using LANBERO.Shared.Enums;

namespace LANBERO.Shared.Payment.Models
{
    public abstract class BasePayment
    {
        public Guid Id { get; set; }
        public bool ShowAsOption { get; set; } = false;
        public PaymentType PaymentType { get; protected set; }
    }
}
