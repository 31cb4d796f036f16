// Plays a caller of the library: limits a plan's Users feature, shows it for pricing,
// and sends it through FeaturesConverter as part of a PlanFeatureDTO and back.
using System.Text.Json;
using LANBERO.Shared.Converters;
using LANBERO.Shared.DTOs.Plans;
using LANBERO.Shared.Enums;
using LANBERO.Shared.Models;

var users = ((FeatureType)FeatureType.Users.Clone()).LoadProperty("Limit", "5");
Console.WriteLine($"Limit set: {string.Join(", ", users.GetKeyValuePairs())}");
Console.WriteLine($"4 users, may add one: {users.ApplyConstraint(new LimitFeatureContext { CurrentCount = 4 })}");
Console.WriteLine($"5 users, may add one: {users.ApplyConstraint(new LimitFeatureContext { CurrentCount = 5 })}");

var display = users.GetDisplay(users.Id);
Console.WriteLine($"Pricing shows: {display.Description} (enabled: {display.IsEnabled})");

var options = new JsonSerializerOptions { Converters = { new FeaturesConverter() } };
var json = JsonSerializer.Serialize(new PlanFeatureDTO { Feature = users, FeatureKey = "Limit", FeatureValue = "5" }, options);
Console.WriteLine($"As JSON: {json}");

var back = JsonSerializer.Deserialize<PlanFeatureDTO>(json, options)!;
Console.WriteLine($"Read back: {back.Feature.GetType().Name} {back.Feature.Name}, Limit {((LimitFeatureType)back.Feature).Limit}");
