namespace LANBERO.Shared.Models;

/// <summary>
/// Represents a specific context for a toggle-type subscription feature, capable of indicating whether
/// the feature is enabled or disabled.
/// This context is crucial for determining access rights or capabilities based on feature toggles,
/// such as the ability to invite users or access certain features.
/// <para>
/// The <see cref="IsEnabled"/> property directly informs the application logic about the active status of the feature.
/// </para>
/// </summary>
public class ToggleFeatureContext : FeatureConstraintContext
{
    /// <summary>
    /// Gets or sets a value indicating whether the feature is enabled.
    /// This should be set based on the subscription's features.
    /// </summary>
    public bool IsEnabled { get; set; }
}
