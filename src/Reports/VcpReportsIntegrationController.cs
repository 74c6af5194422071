/*
 * Publishes the same report operations as the public reports controller, but under the
 * integration-api/vcp/reporting/reports prefix, which separates service-to-service calls from
 * client-facing routes. Each action forwards directly to an injected
 * IVcpReportsIntegrationService, and the controller implements that interface itself. The one
 * difference in the contract is in GetGroupsAsync, which takes an includeEmpty flag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Ixtetor.Vcp.Application.Dtos;
using Ixtetor.Vcp.AspNetCore.Mvc;
using Ixtetor.Vcp.Content;
namespace Ixtetor.Vcp.Reporting.Reports;
[RemoteService(Name = "VcpReporting")]
[Area("vcpReporting")]
[Route("integration-api/vcp/reporting/reports")]
public class VcpReportsIntegrationController :
    VcpControllerBase,
    IVcpReportsIntegrationService
{
    /// <summary>
    /// The field is named appService, but its type is the integration service interface and not the
    /// application service.
    /// </summary>
    private readonly IVcpReportsIntegrationService appService;

    public VcpReportsIntegrationController(IVcpReportsIntegrationService appService)
    {
        this.appService = appService;
    }

    [HttpPut]
    [Route("{name}")]
    public Task CreateOrUpdateAsync(string name, IRemoteStreamContent content)
    {
        return appService.CreateOrUpdateAsync(name, content);
    }

    [HttpGet]
    [Route("by-name/{name}")]
    public Task<FindReportResultDto> FindReportByNameAsync(string name)
    {
        return appService.FindReportByNameAsync(name);
    }

    /// <summary>
    /// The caller can pass includeEmpty to ask for report groups that have no reports; when the
    /// flag is left out it defaults to false.
    /// </summary>
    [HttpGet]
    [Route("groups")]
    public Task<List<VcpReportGroup>> GetGroupsAsync(bool includeEmpty = false)
    {
        return appService.GetGroupsAsync(includeEmpty);
    }

    [HttpGet]
    [Route("permissions/{reportProviderTypeName}")]
    public Task<GetReportPermissionResult> GetPermissionsAsync(string reportProviderTypeName)
    {
        return appService.GetPermissionsAsync(reportProviderTypeName);
    }

    [HttpGet]
    [Route("report")]
    public Task<VcpReportInfo> GetReportAsync(GetReportInput input)
    {
        return appService.GetReportAsync(input);
    }

    [HttpGet]
    [Route("report-content")]
    public Task<GetReportResult> GetReportContentAsync(GetReportInput input)
    {
        return appService.GetReportContentAsync(input);
    }

    /// <summary>
    /// With no route template, a GET on the base integration route returns the paged list.
    /// </summary>
    [HttpGet]
    public Task<PagedResultDto<VcpReportInfo>> GetReportsAsync(PagedResultRequestDto input)
    {
        return appService.GetReportsAsync(input);
    }
}
