/*
 * Covers how plan features behave: ApplyConstraint for each subclass and context type, GetDisplay
 * for pricing, settings flattened into key-value pairs and reloaded through LoadProperty, and the
 * FeaturesConverter round trip that keeps the runtime subclass. The shared members are cloned
 * before any change through the Users and CanInvite helpers.
 */
using System.Text.Json;
using LANBERO.Shared.Converters;
using LANBERO.Shared.DTOs;
using LANBERO.Shared.DTOs.Plans;
using LANBERO.Shared.Enums;
using LANBERO.Shared.Models;

namespace LANBERO.Shared.Tests;

public class FeatureTests
{
    private static readonly JsonSerializerOptions Options = new() { Converters = { new FeaturesConverter() } };

    // Copies of the shared members, so no test changes what another reads.
    private static LimitFeatureType Users(int limit)
    {
        // The cast works only because Clone keeps the runtime subclass, and FeatureType.Users is a
        // LimitFeatureType.
        var users = (LimitFeatureType)FeatureType.Users.Clone();
        users.Limit = limit;
        return users;
    }

    private static ToggleFeatureType CanInvite(bool enabled)
    {
        var canInvite = (ToggleFeatureType)FeatureType.CanInvite.Clone();
        canInvite.IsEnabled = enabled;
        return canInvite;
    }

    [Fact]
    public void ConstraintsFollowLimitAndToggle()
    {
        // The boundary is strict: with a limit of 5, a count of 4 may add one but a count of 5 may
        // not.
        Assert.True(Users(5).ApplyConstraint(new LimitFeatureContext { CurrentCount = 4 }));
        Assert.False(Users(5).ApplyConstraint(new LimitFeatureContext { CurrentCount = 5 }));
        // A limit feature refuses when it gets no context or a toggle context. A plain FeatureType
        // refuses any context.
        Assert.False(Users(5).ApplyConstraint());
        Assert.False(Users(5).ApplyConstraint(new ToggleFeatureContext { IsEnabled = true }));

        Assert.True(CanInvite(true).ApplyConstraint());
        // The feature's own IsEnabled decides the result, so a context claiming enabled cannot
        // switch on a disabled feature.
        Assert.False(CanInvite(false).ApplyConstraint(new ToggleFeatureContext { IsEnabled = true }));
        Assert.False(new FeatureType(1, "Reports").ApplyConstraint(new LimitFeatureContext()));
    }

    [Fact]
    public void DisplaysFeaturesForPricing()
    {
        var pricing = new PricingDTO
        {
            Currency = "EUR",
            Description = "For small teams",
            Title = "Team",
            Features = new FeatureType[] { Users(5), Users(0), CanInvite(true), new(1, "Reports") }
                .Select(f => f.GetDisplay(f.Id))
        };

        // A limit above zero is shown as a prefix and the feature is enabled, while a limit of 0
        // shows the bare name and is disabled. A plain FeatureType shows "Feature display" and is
        // disabled. Each display keeps the Id it was given.
        Assert.Equal(
            [("5 Users", true, 200), ("Users", false, 200), ("CanInvite", true, 100), ("Feature display", false, 1)],
            pricing.Features.Select(f => (f.Description, f.IsEnabled, f.Id)));
    }

    [Fact]
    public void SettingsTravelAsKeyValuePairs()
    {
        // Flattens each feature into one PlanFeatureDTO per key-value pair. A plain FeatureType
        // has no pairs and so adds no rows.
        var settings = new FeatureType[] { Users(7), CanInvite(true) }
            .SelectMany(f => f.GetKeyValuePairs().Select(p => new PlanFeatureDTO { Feature = f, FeatureKey = p.Key, FeatureValue = p.Value }))
            .ToList();

        // Values travel as strings, so the bool is written as "True" and the int as "7".
        Assert.Equal([("Limit", "7"), ("IsEnabled", "True")], settings.Select(s => (s.FeatureKey, s.FeatureValue)));
        Assert.Empty(new FeatureType(1, "Reports").GetKeyValuePairs());

        // Loads each setting into a fresh clone of its feature. LoadProperty writes onto that copy
        // and returns it, so the shared members stay unchanged.
        var loaded = settings.Select(s => ((FeatureType)s.Feature.Clone()).LoadProperty(s.FeatureKey, s.FeatureValue!)).ToList();

        Assert.Equal(7, ((LimitFeatureType)loaded[0]).Limit);
        Assert.True(((ToggleFeatureType)loaded[1]).IsEnabled);
    }

    [Fact]
    public void LoadPropertyRejectsUnknownKeyAndBadValue()
    {
        // Keys are case-sensitive, so "limit" throws ArgumentException. A value that is not a
        // number throws FormatException instead.
        Assert.Throws<ArgumentException>(() => Users(1).LoadProperty("limit", "5"));
        Assert.Throws<FormatException>(() => Users(1).LoadProperty("Limit", "many"));
    }

    [Fact]
    public void ConverterKeepsSubclassAndSettings()
    {
        // Serialize<FeatureType> fixes the declared type so the converter handles it. A plain
        // FeatureType comes back as exactly that type.
        var plain = JsonSerializer.Deserialize<FeatureType>(JsonSerializer.Serialize<FeatureType>(new FeatureType(1, "Reports"), Options), Options);
        var users = JsonSerializer.Deserialize<FeatureType>(JsonSerializer.Serialize<FeatureType>(Users(5), Options), Options);
        var dto = new PlanFeatureDTO { Feature = CanInvite(true), FeatureKey = "IsEnabled", FeatureValue = "True" };
        var back = JsonSerializer.Deserialize<PlanFeatureDTO>(JsonSerializer.Serialize(dto, Options), Options)!;

        Assert.IsType<FeatureType>(plain);
        Assert.Equal((1, "Reports"), (plain!.Id, plain.Name));
        Assert.Equal((200, "Users", 5), (users!.Id, users.Name, Assert.IsType<LimitFeatureType>(users).Limit));
        Assert.Equal((100, "CanInvite", true), (back.Feature.Id, back.Feature.Name, Assert.IsType<ToggleFeatureType>(back.Feature).IsEnabled));
        Assert.Equal(("IsEnabled", "True"), (back.FeatureKey, back.FeatureValue));
    }

    /// <summary>
    /// Each of these inputs throws JsonException on reading: a missing Type property, a type name
    /// that does not resolve, and a type that is not a feature.
    /// </summary>
    [Theory]
    [InlineData("""{"Id":1,"Name":"Users"}""")]
    [InlineData("""{"Type":"LANBERO.Shared.Enums.NoSuchFeature","Id":1,"Name":"Users"}""")]
    [InlineData("""{"Type":"System.String","Id":1,"Name":"Users"}""")]
    public void ConverterRejectsMissingOrUnresolvableType(string json)
    {
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<FeatureType>(json, Options));
    }
}
