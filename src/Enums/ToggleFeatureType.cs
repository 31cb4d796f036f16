/*
 * An on/off feature whose stored IsEnabled flag alone decides whether it is permitted, displayed
 * or exported as a pair.
 */
using LANBERO.Shared.Models;

namespace LANBERO.Shared.Enums
{
    public class ToggleFeatureType : FeatureType
    {
        public bool IsEnabled { get; set; } = false;
        public ToggleFeatureType(int id, string name) : base(id, name)
        {
        }

        public override CustomEnumeration Clone()
        {
            return new ToggleFeatureType(Id, Name);
        }
     
        public override bool ApplyConstraint(FeatureConstraintContext? context = null)
        {
            // The context is ignored entirely.
            return IsEnabled;
        }

        public override IList<KeyValuePair<string, string>> GetKeyValuePairs()
        {
            var pairs = base.GetKeyValuePairs();

            // bool.ToString gives "True" or "False", which LoadProperty converts back to a bool.
            pairs.Add(new KeyValuePair<string, string>(nameof(IsEnabled), IsEnabled.ToString()));

            return pairs;
        }
        public override DTOs.PricingFeatureResponse GetDisplay(int id)
        {
            return new()
            {
                Description = Name ?? "",
                IsEnabled = IsEnabled,
                Id = id

            };
        }
    }
}
