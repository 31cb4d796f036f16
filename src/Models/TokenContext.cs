/*
 * Carries the timing details of a decoded token. Its setters are internal, so only code in this
 * assembly, such as DecodeTokenUtility, fills them. The second counts become negative once the
 * moment has passed.
 */
namespace LANBERO.Shared.Models
{
    public class TokenContext
    {
        public DateTimeOffset ExpiryDate { get; internal set; }
        public double ExpiresInSeconds { get; internal set; }
        public double NotBeforeSeconds { get; internal set; }
        public DateTimeOffset IssuedAtDate { get; internal set; }
        public DateTimeOffset ContextDate { get; internal set; }
        public string? Token { get; internal set; }
    }
}
