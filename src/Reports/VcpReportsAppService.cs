/*
 * Keeps reports as byte arrays in an in-memory concurrent dictionary keyed by name, and every read
 * goes through FindInfo, which gives null for a null or unknown name. An upload copies the whole
 * incoming stream before storing it. Groups come from the Reporting:Groups configuration section,
 * where each child lists report names, and names that aren't stored are dropped. Permission checks
 * resolve a type from its name and compare its Authorize attribute with the current user.
 */
using System.Collections.Concurrent;
using System.Reflection;
using Microsoft.AspNetCore.Authorization;
using Ixtetor.Vcp.Application.Dtos;
using Ixtetor.Vcp.Content;
namespace Ixtetor.Vcp.Reporting.Reports;
public class VcpReportsAppService : IVcpReportsIntegrationService
{
    /// <summary>
    /// Because the service is registered as a singleton, every request reads and writes this one
    /// dictionary.
    /// </summary>
    private readonly ConcurrentDictionary<string, byte[]> reports = new();
    private readonly IConfiguration configuration;
    private readonly IHttpContextAccessor httpContextAccessor;

    public VcpReportsAppService(IConfiguration configuration, IHttpContextAccessor httpContextAccessor)
    {
        this.configuration = configuration;
        this.httpContextAccessor = httpContextAccessor;
    }

    public async Task CreateOrUpdateAsync(string name, IRemoteStreamContent content)
    {
        var buffer = new MemoryStream();
        await content.GetStream().CopyToAsync(buffer).ConfigureAwait(false);
        // The indexer adds or overwrites, so a second upload under the same name replaces the
        // bytes and the reported size.
        reports[name] = buffer.ToArray();
    }

    public Task<FindReportResultDto> FindReportByNameAsync(string name)
    {
        return Task.FromResult(new FindReportResultDto { Report = FindInfo(name) });
    }

    public Task<List<VcpReportGroup>> GetGroupsAsync(bool includeEmpty)
    {
        var groups = configuration.GetSection("Reporting:Groups").GetChildren().Select(group => new VcpReportGroup
        {
            Name = group.Key,
            Reports = group.GetChildren().Select(report => FindInfo(report.Value)).Where(info => info != null).ToList()
        });
        // With includeEmpty false, a group is dropped when none of its configured names are
        // stored, and with true such a group comes back with an empty list.
        return Task.FromResult(groups.Where(group => includeEmpty || group.Reports.Count > 0).ToList());
    }

    public Task<GetReportPermissionResult> GetPermissionsAsync(string reportProviderTypeName)
    {
        var type = Type.GetType(reportProviderTypeName);
        // An unresolvable name gives false, a type without Authorize is granted to anyone, and a
        // type with it is granted only to an authenticated caller.
        var isGranted = type != null && (type.GetCustomAttribute<AuthorizeAttribute>() == null
            || httpContextAccessor.HttpContext.User.Identity.IsAuthenticated);
        return Task.FromResult(new GetReportPermissionResult { IsGranted = isGranted });
    }

    public Task<VcpReportInfo> GetReportAsync(GetReportInput input)
    {
        return Task.FromResult(FindInfo(input.Name));
    }

    public Task<GetReportResult> GetReportContentAsync(GetReportInput input)
    {
        var info = FindInfo(input.Name);
        return Task.FromResult(info == null ? null : new GetReportResult { Name = info.Name, Content = reports[info.Name] });
    }

    public Task<PagedResultDto<VcpReportInfo>> GetReportsAsync(PagedResultRequestDto input)
    {
        // Pages over the names in ordinal sorted order, while TotalCount counts every stored
        // report and not just this page; with Draft and Monthly stored and SkipCount 1, only
        // Monthly is returned.
        var items = reports.Keys.Order().Skip(input.SkipCount).Take(input.MaxResultCount).Select(FindInfo).ToList();
        return Task.FromResult(new PagedResultDto<VcpReportInfo> { TotalCount = reports.Count, Items = items });
    }

    private VcpReportInfo FindInfo(string name)
    {
        return name != null && reports.TryGetValue(name, out var content) ? new VcpReportInfo { Name = name, Size = content.Length } : null;
    }
}
