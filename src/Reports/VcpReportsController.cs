/*
 * Exposes the report operations as HTTP endpoints under api/vcp/reporting/reports by forwarding
 * each call unchanged to an injected IVcpReportsAppService. The controller implements that same
 * interface, so its action signatures have to match the service contract. It holds no state apart
 * from the service reference, and it adds no validation or mapping of its own.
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
[Route("api/vcp/reporting/reports")]
public class VcpReportsController :
    VcpControllerBase,
    IVcpReportsAppService
{
    /// <summary>
    /// Receives every forwarded call; the interface type allows any registered implementation to be
    /// injected.
    /// </summary>
    private readonly IVcpReportsAppService appService;

    public VcpReportsController(IVcpReportsAppService appService)
    {
        this.appService = appService;
    }

    /// <summary>
    /// PUT {name} creates a report or replaces the one already stored under that name, with the
    /// body taken as streamed content.
    /// </summary>
    [HttpPut]
    [Route("{name}")]
    public Task CreateOrUpdateAsync(string name, IRemoteStreamContent content)
    {
        return appService.CreateOrUpdateAsync(name, content);
    }

    /// <summary>
    /// The by-name/ prefix separates this lookup from the other fixed GET routes.
    /// </summary>
    [HttpGet]
    [Route("by-name/{name}")]
    public Task<FindReportResultDto> FindReportByNameAsync(string name)
    {
        return appService.FindReportByNameAsync(name);
    }

    [HttpGet]
    [Route("groups")]
    public Task<List<VcpReportGroup>> GetGroupsAsync()
    {
        return appService.GetGroupsAsync();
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
    /// Has no Route attribute, so it answers GET on the controller's base route and returns one
    /// page of reports as chosen by the paging input.
    /// </summary>
    [HttpGet]
    public Task<PagedResultDto<VcpReportInfo>> GetReportsAsync(PagedResultRequestDto input)
    {
        return appService.GetReportsAsync(input);
    }
}
