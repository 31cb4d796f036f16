namespace LANBERO.Shared.DTOs
{
    // Data Transfer Object for representing a country
    public class CountryDTO
    {
        // Country name (required)
        public required string CountryName { get; set; }

        // Country code (required)
        public required string CountryCode { get; set; }

        // Currency code (optional)
        public string? Currency { get; set; }
    }
}
