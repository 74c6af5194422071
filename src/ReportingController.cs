/*
 * Assigns the reporting localization resource in its constructor, so controllers derived from this
 * base use it for their localized text.
 */
using Ixtetor.Vcp.AspNetCore.Mvc;
using Ixtetor.Vcp.Reporting.Localization;
namespace Ixtetor.Vcp.Reporting;
public abstract class ReportingController : VcpControllerBase
{
    protected ReportingController()
    {
        LocalizationResource = typeof(VcpReportingResource);
    }
}
