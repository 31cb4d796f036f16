namespace LANBERO.Shared.DTOs;

// Data Transfer Object for Pricing Feature response
public class PricingFeatureResponse
{
    // Feature description
    public required string Description { get; set; }

    // Indicates if the feature is enabled
    public bool IsEnabled { get; set; }

    // Unique identifier for the feature
    public int Id { get; set; }
}
