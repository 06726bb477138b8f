/*
 * Models the JSON replies of a licence service as read with System.Text.Json: a list of licences
 * or one checked-out licence. Each licence nests its user and its subscription, and each
 * subscription nests its EULA, its product with that product's apps, and its organisation. Every
 * record restates its positional parameters as init properties so JSON attributes can sit on the
 * properties themselves. Properties without an attribute are matched by their C# name under the
 * serializer's naming options.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace UtilityLib.Auth.Authorisation;

public class MlpDtos
{
    public record MlpGetLicencesResponse(List<MlpLicence> Licences)
    {
        /// <summary>
        /// The reply carries the licence array under the key "list", not "licences".
        /// </summary>
        [JsonPropertyName("list")]
        public List<MlpLicence> Licences { get; init; } = Licences;
    }

    public record MlpCheckoutLicenceResponse(MlpLicence Licence)
    {
        public MlpLicence Licence { get; init; } = Licence;
    }

    /// <summary>
    /// The serializer builds these records through the primary constructor and binds each parameter
    /// to the property with the same C# name, so renaming one without the other makes
    /// deserialization throw.
    /// </summary>
    public record MlpLicence(
        string Id,
        bool Live,
        string Role,
        string Modified,
        MlpUser User,
        MlpSubscription Subscription )
    {
        public string Id { get; init; } = Id;
        public bool Live { get; init; } = Live;
        public string Role { get; init; } = Role;
        /// <summary>
        /// Timestamps stay as raw strings, so no date format is parsed or checked here.
        /// </summary>
        public string Modified { get; init; } = Modified;
        public MlpUser User { get; init; } = User;
        public MlpSubscription Subscription { get; init; } = Subscription;
    }

    public record MlpUser(
        string Username,
        string Email,
        string Firstname,
        string Lastname,
        string Name,
        string AvatarUrl)
    {
        public string Username { get; init; } = Username;
        public string Email { get; init; } = Email;
        public string Firstname { get; init; } = Firstname;
        public string Lastname { get; init; } = Lastname;
        public string Name { get; init; } = Name;

        /// <summary>
        /// Snake-case keys such as this one need an explicit name to bind.
        /// </summary>
        [JsonPropertyName("avatar_url")]
        public string AvatarUrl { get; init; } = AvatarUrl;
    }

    public record MlpSubscription(
        string Id,
        int Seats,
        MlpEula Eula,
        bool Active,
        string StartDate,
        string EndDate,
        string Modified,
        MlpProduct Product,
        MlpOrganisation Organisation)
    {
        public string Id { get; init; } = Id;
        public int Seats { get; init; } = Seats;
        public MlpEula Eula { get; init; } = Eula;
        public bool Active { get; init; } = Active;
        [JsonPropertyName("start_date")]
        public string StartDate { get; init; } = StartDate;
        [JsonPropertyName("end_date")]
        public string EndDate { get; init; } = EndDate;
        public string Modified { get; init; } = Modified;
        public MlpProduct Product { get; init; } = Product;
        public MlpOrganisation Organisation { get; init; } = Organisation;
    }

    public record MlpEula(
        string Id,
        string Name)
    {
        public string Id { get; init; } = Id;
        public string Name { get; init; } = Name;
    }

    public record MlpProduct(
        string Id,
        string Name,
        string Description,
        List<MlpApp> Apps)
    {
        public string Id { get; init; } = Id;
        public string Name { get; init; } = Name;
        public string Description { get; init; } = Description;
        /// <summary>
        /// A reply that omits the apps key leaves this list null rather than empty.
        /// </summary>
        public List<MlpApp> Apps { get; init; } = Apps;
    }

    public record MlpApp(
        string Id,
        string Name)
    {
        public string Id { get; init; } = Id;
        public string Name { get; init; } = Name;
    }

    public record MlpOrganisation(
        int? Id,
        string Name,
        string City,
        string Country,
        string SfAccountId)
    {
        /// <summary>
        /// The id is nullable, so a JSON null here deserializes, while a null for a plain int such
        /// as Seats would throw.
        /// </summary>
        public int? Id { get; init; } = Id;
        public string Name { get; init; } = Name;
        public string City { get; init; } = City;
        public string Country { get; init; } = Country;
        [JsonPropertyName("sf_account_id")]
        public string SfAccountId { get; init; } = SfAccountId;
    }
}
