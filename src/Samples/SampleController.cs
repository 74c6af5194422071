/*
 * Serves two sample GET endpoints under api/Reporting/sample that both return the result of
 * ISampleAppService.GetAsync. They differ only in the authorization attribute.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Ixtetor.Vcp;
namespace Ixtetor.Vcp.Reporting.Samples;
[RemoteService(Name = "VcpReporting")]
[Area("vcpReporting")]
[Route("api/Reporting/sample")]
public class SampleController : ReportingController, ISampleAppService
{
    private readonly ISampleAppService _sampleAppService;

    public SampleController(ISampleAppService sampleAppService)
    {
        _sampleAppService = sampleAppService;
    }

    [HttpGet]
    public async Task<SampleDto> GetAsync()
    {
        // ConfigureAwait(false) means the rest of the method does not have to resume on the
        // captured context.
        return await _sampleAppService.GetAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Needs an authenticated user; an unauthenticated request is rejected before the service is
    /// called.
    /// </summary>
    [Authorize]
    [HttpGet]
    [Route("authorized")]
    public async Task<SampleDto> GetAuthorizedAsync()
    {
        return await _sampleAppService.GetAsync().ConfigureAwait(false);
    }
}
