namespace LANBERO.Shared.Models;

/// <summary>
/// Represents a specific type of subscription feature context that deals with limits.
/// This context holds the current usage count for a particular feature and is used to determine
/// whether further actions relating to that feature should be allowed under the current subscription.
/// <para>
/// The <see cref="CurrentCount"/> is a crucial piece of information used in applying subscription constraints,
/// such as maximum resource usage.
/// </para>
/// </summary>
public class LimitFeatureContext : FeatureConstraintContext
{
    /// <summary>
    /// Gets or sets the current count of the feature being used.
    /// This count is used to evaluate whether the subscription's allowed limit for this feature is exceeded.
    /// </summary>
    public int CurrentCount { get; set; }
}
