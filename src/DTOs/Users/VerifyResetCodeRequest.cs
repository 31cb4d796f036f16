namespace LANBERO.Shared.DTOs.Users
{
    /// Data Transfer Object for VerifyResetCode request
    public record VerifyResetCodeRequest(string Email, string ResetCode);
}
