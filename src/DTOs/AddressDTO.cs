namespace LANBERO.Shared.DTOs
{
    // Data Transfer Object for representing an address
    public class AddressDTO
    {
        // Street address (required)
        public required string Street { get; set; }

        // City name (optional)
        public string? City { get; set; }

        // State name (required)
        public required string State { get; set; }

        // Postal code (optional)
        public string? PostalCode { get; set; }

        // Locality or district (optional)
        public string? Locality { get; set; }
    }
}
