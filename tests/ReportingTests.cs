/*
 * Drives the whole app in memory through WebApplicationFactory and checks the exact JSON each
 * endpoint returns. The factory is a class fixture, so all tests share one host and therefore one
 * singleton report store. Each test instance builds its own HttpClient, so an Authorization header
 * added in one test does not reach the others.
 */
using System.Net;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

/// <summary>
/// Provider type for the permission test: since it carries Authorize, it is granted only to a
/// signed-in caller.
/// </summary>
[Authorize]
public class SignedInReportProvider { }

public class ReportingTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
{
    private const string Api = "api/vcp/reporting/reports/";
    private const string IntegrationApi = "integration-api/vcp/reporting/reports/";
    private readonly HttpClient client = factory.CreateClient();

    private Task<string> Get(string url) => client.GetStringAsync(url);

    [Fact]
    public async Task ReportsStoredThroughEitherApiAreServedByBoth()
    {
        await client.PutAsync(Api + "Monthly", new StringContent("old"));
        // This overwrites the earlier upload, so Monthly's size becomes 4, the length of "new!".
        await client.PutAsync(IntegrationApi + "Monthly", new StringContent("new!"));
        await client.PutAsync(IntegrationApi + "Draft", new StringContent("x"));
        var monthly = """{"name":"Monthly","size":4}""";

        Assert.Equal($$"""{"report":{{monthly}}}""", await Get(Api + "by-name/Monthly"));
        Assert.Equal("""{"report":null}""", await Get(IntegrationApi + "by-name/Yearly"));
        Assert.Equal(monthly, await Get(Api + "report?name=Monthly"));
        // GetReportAsync returns null for an unknown name, and ASP.NET Core answers a null result
        // with 204 No Content.
        Assert.Equal(HttpStatusCode.NoContent, (await client.GetAsync(Api + "report?name=Yearly")).StatusCode);
        Assert.Equal("""{"name":"Monthly","content":"bmV3IQ=="}""", await Get(IntegrationApi + "report-content?name=Monthly"));
        // The sorted names are Draft then Monthly, so skipping one leaves only Monthly, while
        // totalCount still counts both.
        Assert.Equal($$"""{"totalCount":2,"items":[{{monthly}}]}""", await Get(Api + "?SkipCount=1"));
        var sales = $$"""{"name":"Sales","reports":[{{monthly}}]}""";
        // Stock is missing here because none of its configured names are stored, and it appears
        // only with includeEmpty=true.
        Assert.Equal($"[{sales}]", await Get(Api + "groups"));
        Assert.Equal($$"""[{{sales}},{"name":"Stock","reports":[]}]""", await Get(IntegrationApi + "groups?includeEmpty=true"));
    }

    [Fact]
    public async Task PermissionsFollowTheProviderTypeAndTheCaller()
    {
        // An assembly-qualified name is needed because Type.GetType searches only the calling
        // assembly and the core library for a plain name.
        var provider = Api + "permissions/" + Uri.EscapeDataString(typeof(SignedInReportProvider).AssemblyQualifiedName);
        Assert.Equal("""{"isGranted":false}""", await Get(provider));
        // System.Object resolves and has no Authorize attribute, so it is granted even to an
        // anonymous caller.
        Assert.Equal("""{"isGranted":true}""", await Get(Api + "permissions/System.Object"));
        client.DefaultRequestHeaders.Add("Authorization", "Bearer alice");
        Assert.Equal("""{"isGranted":true}""", await Get(provider));
        // An unresolvable name yields no type and so gives false, even for a signed-in caller.
        Assert.Equal("""{"isGranted":false}""", await Get(Api + "permissions/No.Such.Provider"));
    }

    [Fact]
    public async Task AuthorizedSampleNeedsSignIn()
    {
        // With no Authorization header the Bearer handler returns NoResult, so the caller stays
        // anonymous and gets 401.
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.GetAsync("api/Reporting/sample/authorized")).StatusCode);
        client.DefaultRequestHeaders.Add("Authorization", "Bearer alice");
        Assert.Equal("""{"userName":"alice"}""", await Get("api/Reporting/sample/authorized"));
    }
}
