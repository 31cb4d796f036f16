namespace LANBERO.Shared.DTOs.Users;

// Data Transfer Object for User entity
public class UserDTO
{
    // Unique identifier for the user
    public Guid Id { get; set; }

    // User's first name
    public required string FirstName { get; set; }

    // User's last name
    public required string LastName { get; set; }

    // User's email address
    public required string Email { get; set; }

    // Indicates if the user account is locked
    public bool AccountLocked { get; set; }

    // Indicates if the user's email has been verified
    public bool EmailVerified { get; set; }

    // List of roles associated with the user
    public List<string>? Roles { get; set; }
}
