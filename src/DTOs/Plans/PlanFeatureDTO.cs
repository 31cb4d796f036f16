using LANBERO.Shared.Enums;

namespace LANBERO.Shared.DTOs.Plans;

// Data Transfer Object for Plan Feature
public class PlanFeatureDTO
{
    // Feature type
    public required FeatureType Feature { get; set; }

    // Feature key
    public required string FeatureKey { get; set; }

    // Feature value
    public string? FeatureValue { get; set; }
}
