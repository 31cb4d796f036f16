namespace LANBERO.Shared.DTOs;

// Data Transfer Object for search query string parameters
public class SearchQueryStringParams
{
    // Search filter
    public string Filter { get; set; } = string.Empty;

    // Current page number
    public int Page { get; set; } = 1;

    // Number of items per page
    public int PageSize { get; set; } = 20;
}
