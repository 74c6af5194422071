/*
 * Extends the report contract with a GetGroupsAsync overload, and its default implementation makes
 * the parameterless call leave out empty groups.
 */
namespace Ixtetor.Vcp.Reporting.Reports;
public interface IVcpReportsIntegrationService : IVcpReportsAppService
{
    Task<List<VcpReportGroup>> GetGroupsAsync(bool includeEmpty);

    Task<List<VcpReportGroup>> IVcpReportsAppService.GetGroupsAsync()
    {
        return GetGroupsAsync(false);
    }
}
