/*
 * Tells whether access to a report provider type is granted.
 */
namespace Ixtetor.Vcp.Reporting.Reports;
public class GetReportPermissionResult
{
    public bool IsGranted { get; set; }
}
