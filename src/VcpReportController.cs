/*
 * Generic base for report controllers that binds a concrete report application service type to its
 * input and result types.
 */
using Ixtetor.Vcp.Reporting.Reports;
namespace Ixtetor.Vcp.Reporting;
public abstract class VcpReportController<TAppService, TReportInput, TReportResult>
    : ReportingController, IReportAppService<TReportInput, TReportResult>
    where TAppService : IReportAppService<TReportInput, TReportResult>
    where TReportInput : IReportInput
    where TReportResult : IReportResult
{
    /// <summary>
    /// Keeps the concrete TAppService type, so derived controllers can call members beyond the
    /// report interface.
    /// </summary>
    protected TAppService AppService { get; }

    protected VcpReportController(TAppService appService)
    {
        AppService = appService;
    }
}
