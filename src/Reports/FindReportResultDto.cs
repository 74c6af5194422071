/*
 * Wraps a lookup by name, and Report stays null when no report has that name.
 */
namespace Ixtetor.Vcp.Reporting.Reports;
public class FindReportResultDto
{
    public VcpReportInfo Report { get; set; }
}
