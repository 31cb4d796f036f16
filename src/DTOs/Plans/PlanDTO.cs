namespace LANBERO.Shared.DTOs.Plans;

// Data Transfer Object for Plan entity
public class PlanDTO
{
    // Unique identifier for the plan
    public Guid Id { get; set; }

    // Name of the plan
    public required string Name { get; set; }

    // Description of the plan
    public required string Description { get; set; }

    // Indicates if this is the recommended plan
    public bool IsRecommended { get; set; }

    // Indicates if the plan is publicly available
    public bool IsPublic { get; set; }

    // Monthly subscription price
    public decimal MonthlyPrice { get; set; }

    // Currency code for monthly price
    public required string MonthlyCurrency { get; set; }

    // Yearly subscription price
    public decimal YearlyPrice { get; set; }

    // Currency code for yearly price
    public required string YearlyCurrency { get; set; }
}
