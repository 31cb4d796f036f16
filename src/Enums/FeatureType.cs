/*
 * Defines subscription features as CustomEnumeration members, with shared static instances of the
 * limit and toggle kinds. Subclasses override ApplyConstraint, GetDisplay and GetKeyValuePairs.
 * LoadProperty writes a named property back from a string, so the key/value pairs a feature emits
 * can be replayed onto another instance.
 */
using System.Reflection;
using LANBERO.Shared.DTOs;
using LANBERO.Shared.Models;

namespace LANBERO.Shared.Enums
{
    public class FeatureType : CustomEnumeration
    {
        /// <summary>
        /// Clone copies only Id and Name, so subclass state is reset to its defaults.
        /// </summary>
        public override CustomEnumeration Clone()
        {
            return new FeatureType(Id, Name);
        }

        /// <summary>
        /// These static fields are mutable and shared, and GetAll&lt;FeatureType&gt; returns them
        /// because they are declared on this type. FromValue matches them by these Ids.
        /// </summary>
        public static LimitFeatureType Users = new(200, "Users");
        public static LimitFeatureType Clients = new(201, "Clients");

        public static ToggleFeatureType CanInvite = new(100, "CanInvite");

        public bool IsActive { get; set; }

        public FeatureType(int id, string name) : base(id, name)
        {
        }
        /// <summary>
        /// The base feature never permits an action.
        /// </summary>
        public virtual bool ApplyConstraint(FeatureConstraintContext? context = null)
        {
            return false;
        }
        public virtual PricingFeatureResponse GetDisplay(int id)
        {
            return new()
            {
                Description = "Feature display",
                IsEnabled = false,
                Id = id

            };
        }

        /// <summary>
        /// A new list is returned on each call, so overrides can append to it.
        /// </summary>
        public virtual IList<KeyValuePair<string,string>> GetKeyValuePairs() 
        {
            return new List<KeyValuePair<string, string>> { };
        }

        /// <summary>
        /// Finds a public instance property by exact name and converts the string with
        /// Convert.ChangeType. For example, ("Limit", "5") sets Limit to 5. An unknown key throws
        /// ArgumentException. The method returns this, so calls can be chained.
        /// </summary>
        public virtual FeatureType LoadProperty(string key, string value)
        {
            var type = GetType();
            var property = type.GetProperty(key, BindingFlags.Public | BindingFlags.Instance);

            if (property == null)
                throw new ArgumentException($"Property '{key}' not found on type '{type.FullName}'");

            if (value != null)
            {
                var convertedValue = Convert.ChangeType(value, property.PropertyType);

                property.SetValue(this, convertedValue);
            }
            else
            {
                property.SetValue(this, null);
            }

            return this;
        }
    }
}
