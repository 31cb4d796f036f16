namespace LANBERO.Shared.DTOs.Users
{
    /// Data Transfer Object for UserPassword
    public class UserPasswordDTO
    {
        /// User's account password
        public required string Password { get; set; }

        /// User password salt
        public string? PasswordSalt { get; set; }

        /// Indicates if the user's password is locked
        public bool PasswordLocked { get; set; }
    }
}
