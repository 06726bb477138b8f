/*
 * Drives MlpAuthorisationService through FakeHttpClient and judges each licence rule by the
 * requests it records: a list request alone means nothing qualified, and a trailing checkout
 * request means a licence passed. Check builds the service with one scope, product and
 * subscription, and each licence case varies one field of an otherwise qualifying licence.
 */
using UtilityLib.Auth.Authorisation;
using Xunit;
using static UtilityLib.Auth.Authorisation.MlpDtos;

namespace Tests.UtilityLib;

/// <summary>
/// The test double answers the licence list only; a checkout gets no answer, so no licence is ever
/// granted. A licence that passes the rules shows as a checkout request.
/// </summary>
public class MlpAuthorisationServiceTests
{
    /// <summary>
    /// The list path carries the "sync" scope that Check gives the service, percent-encoded.
    /// </summary>
    private const string ListUrl = "https://licensing.example/api/v2/licence/list/%5B%22sync%22%5D";
    private static string Day(int offset) => DateTime.UtcNow.AddDays(offset).ToString("yyyy-MM-dd");

    /// <summary>
    /// The defaults qualify: live, active, product p1 and subscription s1 as Check configures,
    /// running from yesterday to tomorrow.
    /// </summary>
    private static MlpLicence Licence(bool live = true, bool active = true, string product = "p1",
        string subscription = "s1", string? start = null, string? end = null) =>
        new("l1", live, "user", "", new MlpUser("u", "u@example", "U", "Ser", "U Ser", ""),
            new MlpSubscription(subscription, 1, new MlpEula("e1", "Trial"), active, start ?? Day(-1), end ?? Day(1), "",
                new MlpProduct(product, "Sync", "", []), new MlpOrganisation(1, "Org", "", "", "")));

    private static async Task<(bool Authorised, FakeHttpClient Http)> Check(MlpGetLicencesResponse? answer)
    {
        var http = new FakeHttpClient(answer);
        var service = new MlpAuthorisationService(http, ["sync"], ["p1"], ["s1"], new UserLicenceSettingsManager());
        return (await service.IsAuthorised("token", CancellationToken.None), http);
    }

    /// <summary>
    /// Apart from the null and empty answers, each entry breaks exactly one rule: not live,
    /// inactive, starting tomorrow, ended yesterday, or a product or subscription that is not
    /// configured.
    /// </summary>
    public static TheoryData<MlpGetLicencesResponse?> NoLicence => new()
    {
        null,
        new MlpGetLicencesResponse([]),
        new MlpGetLicencesResponse([Licence(live: false)]),
        new MlpGetLicencesResponse([Licence(active: false)]),
        new MlpGetLicencesResponse([Licence(start: Day(1))]),
        new MlpGetLicencesResponse([Licence(end: Day(-1))]),
        new MlpGetLicencesResponse([Licence(product: "p2")]),
        new MlpGetLicencesResponse([Licence(subscription: "s2")]),
    };

    [Theory]
    [MemberData(nameof(NoLicence))]
    public async Task RefusesWithoutCheckingOutWhenNoLicenceQualifies(MlpGetLicencesResponse? answer)
    {
        var (authorised, http) = await Check(answer);

        Assert.False(authorised);
        // Only the list request was made, with the token passed through, so no checkout was tried.
        Assert.Equal([(ListUrl, "token")], http.Requests);
    }

    /// <summary>
    /// Both bounds are inclusive; dates that do not parse leave the range unchecked.
    /// </summary>
    public static TheoryData<string, string> QualifyingDates => new()
    {
        { Day(0), Day(0) },
        { Day(-1), Day(1) },
        { "2000-01-01", "31/12/2000" },
    };

    [Theory]
    [MemberData(nameof(QualifyingDates))]
    public async Task QualifyingLicenceIsCheckedOutAndRefusedWithoutAnAnswer(string start, string end)
    {
        // The non-live licence comes first, so a checkout proves the service skipped it and went
        // on to the next one.
        var (authorised, http) = await Check(new MlpGetLicencesResponse(
            [Licence(live: false), Licence(start: start, end: end)]));

        Assert.False(authorised);
        Assert.Equal("https://licensing.example/api/v2/subscription/checkout-licence/s1", http.Requests[^1].Path);
    }

    [Fact]
    public void EmptyAppScopesAreRejected()
    {
        Assert.Throws<ArgumentException>(() =>
            new MlpAuthorisationService(new FakeHttpClient(null), [], [], [], new UserLicenceSettingsManager()));
    }
}
