namespace LANBERO.Shared.Enums
{
    // How often a subscription is billed, at the monthly or the yearly price
    public enum BillingCycle
    {
        Monthly,
        Yearly
    }
}
