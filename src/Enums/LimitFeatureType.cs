/*
 * A feature that allows an action only while a usage count stays below Limit.
 */
using LANBERO.Shared.Models;

namespace LANBERO.Shared.Enums
{
    public class LimitFeatureType : FeatureType
    {
        public int Limit { get; set; } = 0;

        public LimitFeatureType(int id, string name) : base(id, name)
        {
        }


        public override CustomEnumeration Clone()
        {
            return new LimitFeatureType(Id, Name);
        }

        public override bool ApplyConstraint(FeatureConstraintContext? context = null)
        {
            if (context is LimitFeatureContext limitContext)
            {
                // With Limit 10, a count of 9 gives true and a count of 10 gives false. With the
                // default Limit of 0, every non-negative count fails.
                return limitContext.CurrentCount < Limit;
            }

            // A null context or any other context type falls through to the base result, which is
            // false.
            return base.ApplyConstraint(context);
        }

        public override IList<KeyValuePair<string,string>> GetKeyValuePairs()
        {
            var pairs = base.GetKeyValuePairs();

            // The key is the property name, so LoadProperty can restore it.
            pairs.Add(new KeyValuePair<string, string>(nameof(Limit), Limit.ToString()));

            return pairs;
        }
        public override DTOs.PricingFeatureResponse GetDisplay(int id)
        {
            return new()
            {
                Description = $"{(Limit > 0 ? $"{Limit} " : string.Empty)}{Name}",
                IsEnabled = Limit>0,
                Id = id

            };
        }
    }
}
