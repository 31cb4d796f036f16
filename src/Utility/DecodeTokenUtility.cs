using JWTTokenHelper;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using LANBERO.Shared.Models;

namespace LANBERO.Shared.Utility
{
    // Utility class for handling JWT token decoding
    public class DecodeTokenUtility
    {
        // Decodes a JWT token and returns main properties in a TokenContext object
        public static TokenContext DecodeToken(string token, JwtConfig jwtConfig)
        {
            // Every failure below, including a null principal, reaches the caller as one Exception
            // with message "Invalid token"; the original exception is not attached.
            try
            {
                // Decode the token and extract the principal (claims)
                ClaimsPrincipal? principal = JwtTokenUtility.DecodeToken(
                    new TokenDecodeContext {Config = jwtConfig, Token = token});
                if (principal == null)
                {
                    throw new Exception("Invalid Token");
                }

                // Get expiry and issued-at timestamps from claims
                string? expiryDateValue = principal.Identity.GetValue("exp");
                string? notbeforeDateValue = principal.Identity.GetValue("nbf");
                string? issuedAt = principal.Identity.GetValue("iat");

                // One clock reading is shared, so ExpiresInSeconds and NotBeforeSeconds are
                // measured from the same instant kept as ContextDate.
                DateTimeOffset contextDate = DateTimeOffset.UtcNow;

                // Parse expiry date
                _ = long.TryParse(expiryDateValue, out long utcExpiryDateTimestamp);
                // A missing or non-numeric claim leaves the timestamp at 0, the Unix epoch, which
                // makes ExpiresInSeconds hugely negative. For example, an exp 600 seconds after
                // now gives about 600.
                DateTimeOffset expiryDate = DateTimeOffset.FromUnixTimeSeconds(utcExpiryDateTimestamp);
                double expiresInSeconds = expiryDate.Subtract(contextDate).TotalSeconds;

                // Parse issued-at date
                _ = long.TryParse(issuedAt, out long utcIssuedAtDateTimestamp);
                DateTimeOffset utcIssuedAtDate = DateTimeOffset.FromUnixTimeSeconds(utcIssuedAtDateTimestamp);

                // Parse not-before date
                _ = long.TryParse(notbeforeDateValue, out long utcNotBeforeDateTimestamp);
                DateTimeOffset utcNotBeforeDate = DateTimeOffset.FromUnixTimeSeconds(utcNotBeforeDateTimestamp);
                // Positive means the token is not yet valid; zero or negative means its start time
                // has passed.
                double notbeforeInSeconds = utcNotBeforeDate.Subtract(contextDate).TotalSeconds;

                // Return the populated TokenContext
                return new TokenContext
                {
                    ExpiresInSeconds = expiresInSeconds,
                    ContextDate = contextDate,
                    IssuedAtDate = utcIssuedAtDate,
                    ExpiryDate = expiryDate,
                    NotBeforeSeconds = notbeforeInSeconds,
                    Token = token
                };
            }
            catch
            {
                // Throw a general exception if decoding fails for any reason
                throw new Exception("Invalid token");
            }
        }

        // Extracts all claims from a JWT token
        public static IEnumerable<Claim> ExtractClaims(string token)
        {
            // ReadJwtToken only parses the token; no signature, issuer or lifetime check happens
            // on this path.
            var handler = new JwtSecurityTokenHandler();
            if (!handler.CanReadToken(token))
            {
                throw new ArgumentException("Invalid JWT token format.");
            }

            var jwt = handler.ReadJwtToken(token);
            return jwt.Claims;
        }

        // Gets a specific claim value from a JWT token by claim type
        public static string? GetClaimValue(string token, string claimType)
        {
            var claims = ExtractClaims(token);
            // If the claim type repeats, the first occurrence wins; an absent claim yields null.
            var claim = claims.FirstOrDefault(c => c.Type == claimType);
            return claim?.Value;
        }
    }
}
