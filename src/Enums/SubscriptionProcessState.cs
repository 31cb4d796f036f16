namespace LANBERO.Shared.Enums
{
    // Current state of the subscription process
    public enum SubscriptionProcessState
    {
        Pending,
        Completed,
        Failed
    }
}
