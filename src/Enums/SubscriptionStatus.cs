namespace LANBERO.Shared.Enums
{
    // Status of a subscription
    public enum SubscriptionStatus
    {
        Active,
        Cancelled,
        Expired
    }
}
