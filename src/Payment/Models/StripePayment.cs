/*
 * Stripe provider settings. Both constructors mark the type as Stripe, because the key-taking one
 * chains to the parameterless one before it stores the two keys.
 */
using LANBERO.Shared.Enums;

namespace LANBERO.Shared.Payment.Models
{
    public class StripePayment : BasePayment
    {
        public StripePayment()
        {
            PaymentType = PaymentType.Stripe;
        }

        public StripePayment(string secretKey, string publicKey) : this()
        {
            SecreteKey = secretKey;
            PublicKey = publicKey;
        }

        public string SecreteKey { get; private set; }
        public string PublicKey { get; private set; }
    }
}
