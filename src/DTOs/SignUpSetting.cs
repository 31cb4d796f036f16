namespace LANBERO.Shared.DTOs
{
    /// Data Transfer Object for SignUpSetting response
    public class SignUpSetting
    {
        /// Path or identifier for the sign-up view configuration
        public string? SignUpView { get; set; }
    }
}
