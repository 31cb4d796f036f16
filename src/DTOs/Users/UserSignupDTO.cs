namespace LANBERO.Shared.DTOs.Users;

// Data Transfer Object for user signup.
public class UserSignupDTO
{
    // Gets or sets the user information.
    public required UserDTO User { get; set; }

    // Gets or sets the user password.
    public required UserPasswordDTO Password { get; set; }

    // Gets or sets a value indicating whether to use OTP (One-Time Password) code.
    public bool UseOTPCode { get; set; }

    // Gets or sets a value indicating whether to use SMS.
    public bool UseSMS { get; set; }

    // Name of the organisation.
    public string? OrganisationName { get; set; }

    // Gets or sets the ID of the plan
    public Guid? PlanId { get; set; }
}
