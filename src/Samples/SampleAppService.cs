/*
 * Reads the current request's user name through the HTTP context accessor and returns it in a
 * SampleDto, with no state kept between calls.
 */
namespace Ixtetor.Vcp.Reporting.Samples;
public class SampleAppService : ISampleAppService
{
    private readonly IHttpContextAccessor httpContextAccessor;

    public SampleAppService(IHttpContextAccessor httpContextAccessor)
    {
        this.httpContextAccessor = httpContextAccessor;
    }

    public Task<SampleDto> GetAsync()
    {
        return Task.FromResult(new SampleDto { UserName = httpContextAccessor.HttpContext.User.Identity.Name });
    }
}
