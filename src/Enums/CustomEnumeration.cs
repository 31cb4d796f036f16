using System.Reflection;

namespace LANBERO.Shared.Enums
{
    /// <summary>
    /// Abstract class that provides custom enumeration (enum) like functionality with additional capabilities.
    /// Supports unique Id, Name, and optional FriendlyName for text representation.
    /// Allows implementation of specific enum types with more properties and restrictions than standard C# enums.
    /// </summary>
    public abstract class CustomEnumeration : IComparable
    {
        /// <summary>
        /// The overrides shown rebuild a member from Id and Name only, so FriendlyName and subclass
        /// state such as Limit or IsEnabled come back at their defaults.
        /// </summary>
        public abstract CustomEnumeration Clone(); // To support deep copies in derived classes.
        /// <summary>
        /// These are set only by the constructors; FriendlyName stays null when the two-argument
        /// constructor is used.
        /// </summary>
        public string Name { get; private set; }
        public int Id { get; private set; }
        public string? FriendlyName { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomEnumeration"/> class with specified ID and name.
        /// </summary>
        /// <param name="id">Unique identifier for the enumeration member.</param>
        /// <param name="name">Name of the enumeration member.</param>
        protected CustomEnumeration(int id, string name)
        {
            (Id, Name) = (id, name);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomEnumeration"/> class with specified id, name, and
        /// friendly name.
        /// </summary>
        /// <param name="id">Unique identifier for the enumeration member.</param>
        /// <param name="name">Name of the enumeration member.</param>
        /// <param name="friendlyName">Friendly name of the enumeration member for display purposes.</param>
        protected CustomEnumeration(int id, string name, string friendlyName)
        {
            (Id, Name, FriendlyName) = (id, name, friendlyName);
        }

        /// <summary>
        /// Returns the enumeration member's friendly name if available, otherwise its name.
        /// This method overrides the default ToString to provide a more human-readable representation in certain
        /// contexts.
        /// </summary>
        /// <returns>The friendly name or name of the enumeration member.</returns>
        public override string ToString()
        {
            // Only a null FriendlyName falls back to Name; any non-null FriendlyName, even an
            // empty one, is returned.
            return FriendlyName ?? Name;
        }

        /// <summary>
        /// Generates a hash code for the enumeration member based on its Id.
        /// Overriding GetHashCode is important to ensure that objects behave correctly in collections like HashSet and
        /// Dictionary.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode() => Id.GetHashCode();

        /// <summary>
        /// Retrieves all available enumeration members of a specified type.
        /// This uses reflection to inspect the static fields of the type and return them.
        /// </summary>
        /// <typeparam name="T">The type of the enumeration to retrieve members for.</typeparam>
        /// <returns>An enumerable collection of all enumeration members.</returns>
        public static IEnumerable<T> GetAll<T>() where T : CustomEnumeration
        {
            // DeclaredOnly limits the scan to static fields declared on T itself, so fields
            // declared on a base type are skipped. Every public static field of T must hold a T,
            // or Cast throws InvalidCastException during enumeration. The results are the shared
            // static instances, so changing one changes it for every caller.
            var fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
            return fields.Select(f => f.GetValue(null)).Cast<T>();
        }

        /// <summary>
        /// Retrieves all available enumeration members of a specified type.
        /// This uses reflection to inspect the static fields of the type and return them.
        /// </summary>
        /// <typeparam name="T">The type of the enumeration to retrieve members for.</typeparam>
        /// <returns>An enumerable collection of all enumeration members.</returns>
        public static IEnumerable<T> GetAll<S, T>() where T : CustomEnumeration
        {
            // Reads the fields of S but casts them to T. GetAll<FeatureType, FeatureType>() yields
            // Users, Clients and CanInvite; asking for LimitFeatureType instead throws on
            // CanInvite.
            var fields = typeof(S).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
            return fields.Select(f => f.GetValue(null)).Cast<T>();
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current enumeration member.
        /// Overrides the default object.Equals to compare based on the type and Id, ensuring that different enumeration
        /// types with the same Id are not considered equal.
        /// </summary>
        /// <param name="obj">The object to compare with the current enumeration member.</param>
        /// <returns>true if the specified object is equal to the current member; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // Null and objects that are not enumerations are never equal.
            if (obj is not CustomEnumeration otherValue)
            {
                return false;
            }

            // The exact runtime type must match, so a LimitFeatureType and a ToggleFeatureType
            // sharing an Id are unequal.
            var typeMatches = GetType().Equals(obj.GetType());
            // Only Id is compared, consistent with GetHashCode; Name and FriendlyName play no
            // part.
            var valueMatches = Id.Equals(otherValue.Id);

            return typeMatches && valueMatches;
        }

        /// <summary>
        /// Parses a value to find a matching enumeration member by its Id.
        /// Throws an exception if no matching member is found, ensuring that only valid members are returned.
        /// </summary>
        /// <typeparam name="T">The type of the enumeration.</typeparam>
        /// <param name="value">The value of the Id to search for.</param>
        /// <returns>The enumeration member matching the specified Id.</returns>
        public static T FromValue<T>(int value) where T : CustomEnumeration
        {
            // If two members share an Id, the first one returned by reflection wins, and GetFields
            // does not promise declaration order.
            return Parse<T, int>(value, "value", item => item.Id == value);
        }

        /// <summary>
        /// Parses a string to find a matching enumeration member by its name.
        /// Throws an exception if no matching member is found.
        /// </summary>
        /// <typeparam name="T">The type of the enumeration.</typeparam>
        /// <param name="displayName">The name to search for among the enumeration members.</param>
        /// <returns>The enumeration member matching the specified name.</returns>
        public static T FromDisplayName<T>(string displayName) where T : CustomEnumeration
        {
            // Name is compared with case-sensitive ordinal equality; FriendlyName is never
            // consulted.
            return Parse<T, string>(displayName, "display name", item => item.Name == displayName);
        }

        /// <summary>
        /// Generic method to parse and find specific enumeration members based on a provided predicate.
        /// Throws an exception if no matching member is found, ensuring type safety and error handling.
        /// </summary>
        /// <typeparam name="T">The type of the enumeration being parsed.</typeparam>
        /// <typeparam name="K">The type of the value to be parsed (can be any type, but typically an int or string).</typeparam>
        /// <param name="value">The value used for the search, whether it's an Id or a name.</param>
        /// <param name="description">Descriptive text used in case of an error, indicating what was being searched for.</param>
        /// <param name="predicate">A function used to filter and locate the desired enumeration member.</param>
        /// <returns>The enumeration member that matches the predicate.</returns>
        private static T Parse<T, K>(K value, string description, Func<T, bool> predicate) where T : CustomEnumeration
        {
            // GetAll<T> sees only fields declared on T, so FromValue<LimitFeatureType>(200) throws
            // even though Users has Id 200. Lookups must name the type that declares the fields.
            var matchingItem = GetAll<T>().FirstOrDefault(predicate);

            if (matchingItem == null)
            {
                throw new InvalidOperationException($"'{value}' is not a valid {description} in {typeof(T)}");
            }

            return matchingItem;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates
        /// whether the current instance follows, precedes, or occurs in the same position in the sort order as the
        /// other object.
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>A 32-bit signed integer that indicates the relative order of the objects being compared.</returns>
        public int CompareTo(object? other) => Id.CompareTo(((CustomEnumeration)other!).Id);
    }
}
