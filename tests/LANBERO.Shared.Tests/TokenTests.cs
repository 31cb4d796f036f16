/*
 * Tests DecodeTokenUtility with tokens signed here by JwtSecurityTokenHandler under one fixed
 * JwtConfig. Decoding gives times relative to the issue time. A wrong key or a malformed string
 * ends in an exception with the message "Invalid token". Claims can also be read straight from a
 * token.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using JWTTokenHelper;
using LANBERO.Shared.Utility;
using Microsoft.IdentityModel.Tokens;

namespace LANBERO.Shared.Tests;

public class TokenTests
{
    private static readonly JwtConfig Config = new() { Secret = "a-secret-of-at-least-thirty-two-bytes", Issuer = "lanbero-api", Audience = "lanbero-ui" };

    /// <summary>
    /// Signs with HMAC-SHA256 and the config's issuer and audience. The token is valid from 60
    /// seconds before issuedAt to 600 seconds after. Passing another secret produces a token whose
    /// signature does not match Config.
    /// </summary>
    private static string CreateToken(string secret, DateTime issuedAt)
    {
        return new JwtSecurityTokenHandler().CreateEncodedJwt(new SecurityTokenDescriptor
        {
            Issuer = Config.Issuer,
            Audience = Config.Audience,
            Subject = new ClaimsIdentity([new Claim("sub", "user-1"), new Claim("tenant", "t-9")]),
            IssuedAt = issuedAt,
            NotBefore = issuedAt.AddSeconds(-60),
            Expires = issuedAt.AddSeconds(600),
            SigningCredentials = new(new SymmetricSecurityKey(Encoding.UTF8.GetBytes(secret)), SecurityAlgorithms.HmacSha256)
        });
    }

    [Fact]
    public void DecodesTimesFromAValidToken()
    {
        var issuedAt = DateTime.UtcNow;
        var token = CreateToken(Config.Secret, issuedAt);

        var context = DecodeTokenUtility.DecodeToken(token, Config);

        Assert.Equal(token, context.Token);
        // The issue time is compared in whole Unix seconds, because the token's issue time keeps
        // no fractions of a second.
        Assert.Equal(new DateTimeOffset(issuedAt).ToUnixTimeSeconds(), context.IssuedAtDate.ToUnixTimeSeconds());
        Assert.Equal(context.IssuedAtDate.AddSeconds(600), context.ExpiryDate);
        // ExpiresInSeconds counts from ContextDate, the moment of decoding, so a fresh token has
        // between 590 and 600 seconds left. NotBeforeSeconds is likewise near -60.
        Assert.Equal((context.ExpiryDate - context.ContextDate).TotalSeconds, context.ExpiresInSeconds);
        Assert.InRange(context.ExpiresInSeconds, 590, 600);
        Assert.InRange(context.NotBeforeSeconds, -70, -60);
    }

    [Fact]
    public void RejectsAnotherSecretOrNoToken()
    {
        var forged = CreateToken("another-secret-of-thirty-two-bytes!", DateTime.UtcNow);

        // Assert.Throws needs the exact type, so both failures must raise a plain Exception rather
        // than a subclass.
        Assert.Equal("Invalid token", Assert.Throws<Exception>(() => DecodeTokenUtility.DecodeToken(forged, Config)).Message);
        Assert.Equal("Invalid token", Assert.Throws<Exception>(() => DecodeTokenUtility.DecodeToken("no token", Config)).Message);
    }

    [Fact]
    public void ReadsClaims()
    {
        var token = CreateToken(Config.Secret, DateTime.UtcNow);

        Assert.Contains(DecodeTokenUtility.ExtractClaims(token), c => c.Type == "tenant" && c.Value == "t-9");
        Assert.Equal("user-1", DecodeTokenUtility.GetClaimValue(token, "sub"));
        Assert.Null(DecodeTokenUtility.GetClaimValue(token, "email"));
        // A malformed string throws ArgumentException here, while DecodeToken reports the same
        // input as a plain Exception. GetClaimValue returns null for a claim the token lacks.
        Assert.Throws<ArgumentException>(() => DecodeTokenUtility.ExtractClaims("no token"));
    }
}
