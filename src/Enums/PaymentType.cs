namespace LANBERO.Shared.Enums
{
    // Payment provider that a payment option goes through
    public enum PaymentType
    {
        Stripe
    }
}
