/*
 * Contract that returns a sample DTO for the current caller.
 */
namespace Ixtetor.Vcp.Reporting.Samples;
public interface ISampleAppService
{
    Task<SampleDto> GetAsync();
}
