/*
 * Serializes each shared contract with the default System.Text.Json options and checks that nested
 * objects, lists and enum values come through intact. Most types go through RoundTrip and are
 * compared as objects. ClientDTO and StripePayment are only serialized, so their raw JSON text can
 * be inspected instead.
 */
using System.Text.Json;
using LANBERO.Shared.DTOs;
using LANBERO.Shared.DTOs.Clients;
using LANBERO.Shared.DTOs.Stripe;
using LANBERO.Shared.DTOs.Tenants;
using LANBERO.Shared.DTOs.Users;
using LANBERO.Shared.Enums;
using LANBERO.Shared.Payment.Models;

namespace LANBERO.Shared.Tests;

public class ContractTests
{
    /// <summary>
    /// Serializes and then deserializes with default options and no FeaturesConverter. The !
    /// assumes a non-null value read back from a non-null input.
    /// </summary>
    private static T RoundTrip<T>(T value) => JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(value))!;

    [Fact]
    public void ContractsGoThroughJsonWithTheirEnums()
    {
        var tenant = RoundTrip(new TenantDTO
        {
            Name = "Acme",
            BillingCycle = BillingCycle.Yearly,
            Admin = new UserDTO { FirstName = "Ada", LastName = "Lo", Email = "ada@acme.test", Roles = ["Subscriber"] }
        });
        var subscription = RoundTrip(new SubscriptionDTO
        {
            PlanName = "Team", Currency = "EUR", PlanDescription = "For teams",
            Status = SubscriptionStatus.Cancelled, BillingCycle = BillingCycle.Monthly
        });
        var summary = RoundTrip(new PaymentSummaryResponse
        {
            Description = "Team, yearly", Title = "Team", Currency = "EUR", Organisation = "Acme", BillingCycle = BillingCycle.Yearly
        });
        // Kept as text rather than read back, so the assertion can see that the enum is written as
        // its underlying number, 2 for OrganisationTypeId.Client.
        var client = JsonSerializer.Serialize(new ClientDTO
        {
            OrganisationType = OrganisationTypeId.Client, OrganisationName = "Beta", ContactFirstName = "Bo",
            ContactLastName = "Ng", ContactEmail = "bo@beta.test"
        });
        var state = RoundTrip(new SubscriptionState { SessionId = Guid.NewGuid(), State = SubscriptionProcessState.Failed });
        // Reuses state.SessionId, so the tuple assertion also shows that the Guid survived two
        // separate round trips.
        var session = RoundTrip(new PaymentSessionResponse { SessionId = state.SessionId, PaymentIntentId = "pi_1", PaymentIntentStatus = "succeeded", IsSetup = true });
        // The two positional strings are expected to land in SecreteKey and PublicKey, in that
        // order.
        var stripe = JsonSerializer.Serialize(new StripePayment("sk_test", "pk_test"));

        Assert.Equal((BillingCycle.Yearly, "ada@acme.test", "Subscriber"), (tenant.BillingCycle, tenant.Admin.Email, tenant.Admin.Roles![0]));
        Assert.Equal((SubscriptionStatus.Cancelled, BillingCycle.Monthly), (subscription.Status, subscription.BillingCycle));
        Assert.Equal(BillingCycle.Yearly, summary.BillingCycle);
        Assert.Contains("\"OrganisationType\":2", client);
        Assert.Equal(SubscriptionProcessState.Failed, state.State);
        Assert.Equal((state.SessionId, "pi_1", true), (session.SessionId, session.PaymentIntentId, session.IsSetup));
        // Compares against the cast value of PaymentType.Stripe rather than a literal number, so
        // the check does not depend on which value the member has.
        Assert.Contains($"\"PaymentType\":{(int)PaymentType.Stripe}", stripe);
        // The exact substring fixes both the property names and their order: SecreteKey must be
        // written directly before PublicKey.
        Assert.Contains("\"SecreteKey\":\"sk_test\",\"PublicKey\":\"pk_test\"", stripe);
    }
}
