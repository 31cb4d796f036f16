namespace LANBERO.Shared.Models;

/// <summary>
/// Base class for defining specific context types for subscription feature constraint checks.
/// Implementations of this class will represent different aspects of a feature's usage that might be
/// constrained or limited, such as maximum user count or enablement status.
/// <para>
/// Specific feature implementations should inherit from this class to define their own context structures.
/// </para>
/// </summary>
public abstract class FeatureConstraintContext
{
}
