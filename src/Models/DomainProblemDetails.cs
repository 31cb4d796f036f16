namespace LANBERO.Shared.Models
{
    // Represents details about a problem that occurred in the domain layer
    public class DomainProblemDetails
    {
        // Title of the problem
        public string? Title { get; set; }

        // Detailed description of the problem
        public string? Detail { get; set; }

        // Type of exception that caused the problem
        public string? ExceptionType { get; set; }

        // Additional context information about the problem
        public object? Context { get; set; }

        // HTTP status code associated with the problem
        public int Status { get; set; }
    }
}
