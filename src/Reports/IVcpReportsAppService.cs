/*
 * Contract for storing report bytes under a name and reading them back as info, content, sorted
 * pages or configured groups, plus a permission check on a provider type named by a string.
 */
using Ixtetor.Vcp.Application.Dtos;
using Ixtetor.Vcp.Content;
namespace Ixtetor.Vcp.Reporting.Reports;
public interface IVcpReportsAppService
{
    Task CreateOrUpdateAsync(string name, IRemoteStreamContent content);

    Task<FindReportResultDto> FindReportByNameAsync(string name);

    Task<List<VcpReportGroup>> GetGroupsAsync();

    Task<GetReportPermissionResult> GetPermissionsAsync(string reportProviderTypeName);

    Task<VcpReportInfo> GetReportAsync(GetReportInput input);

    Task<GetReportResult> GetReportContentAsync(GetReportInput input);

    Task<PagedResultDto<VcpReportInfo>> GetReportsAsync(PagedResultRequestDto input);
}
