namespace LANBERO.Shared.DTOs
{
    // Data Transfer Object for representing location data
    public class LocationDataDTO
    {
        // Latitude coordinate
        public double Latitude { get; set; }

        // Longitude coordinate
        public double Longitude { get; set; }
    }
}
