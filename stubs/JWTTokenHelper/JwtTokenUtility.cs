// Stand-in for the JWTTokenHelper library, which no registry serves. It holds only the members
// that LANBERO.Shared calls and hands the work to System.IdentityModel.Tokens.Jwt.
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Principal;
using System.Text;
using Microsoft.IdentityModel.Tokens;

namespace JWTTokenHelper
{
    public class JwtConfig
    {
        public required string Secret { get; set; }
        public required string Issuer { get; set; }
        public required string Audience { get; set; }
    }

    public class TokenDecodeContext
    {
        public required JwtConfig Config { get; set; }
        public required string Token { get; set; }
    }

    public static class JwtTokenUtility
    {
        // Checks the HMAC-SHA256 signature, issuer and audience; lifetime is left to the caller.
        // Returns null when the token does not validate.
        public static ClaimsPrincipal? DecodeToken(TokenDecodeContext context)
        {
            var parameters = new TokenValidationParameters
            {
                IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(context.Config.Secret)),
                ValidAlgorithms = [SecurityAlgorithms.HmacSha256],
                ValidIssuer = context.Config.Issuer,
                ValidAudience = context.Config.Audience,
                ValidateLifetime = false
            };

            try
            {
                return new JwtSecurityTokenHandler { MapInboundClaims = false }
                    .ValidateToken(context.Token, parameters, out _);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string? GetValue(this IIdentity? identity, string claimType)
        {
            return (identity as ClaimsIdentity)?.FindFirst(claimType)?.Value;
        }
    }
}
