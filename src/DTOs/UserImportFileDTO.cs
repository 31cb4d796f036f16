using Microsoft.AspNetCore.Http;

namespace LANBERO.Shared.DTOs
{
    /// Data Transfer Object for UserImportFile request trigger file validation
    public class UserImportFileDTO
    {
        /// File to be import
        public required IFormFile File { get; set; }
    }
}
