namespace LANBERO.Shared.DTOs;

// Data Transfer Object for Pricing entity
public class PricingDTO
{
    // Unique identifier for the pricing
    public Guid Id { get; set; }

    // Currency code
    public required string Currency { get; set; }

    // Monthly price
    public decimal MonthlyPrice { get; set; }

    // Yearly price
    public decimal YearlyPrice { get; set; }

    // Pricing description
    public required string Description { get; set; }

    // Pricing title
    public required string Title { get; set; }

    // Indicates if this is the recommended pricing option
    public bool IsRecommended { get; set; }

    // List of features included in this pricing option
    public IEnumerable<PricingFeatureResponse>? Features { get; set; }
}
