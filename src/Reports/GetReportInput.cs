/*
 * Request that carries the report name used to look up a stored report.
 */
namespace Ixtetor.Vcp.Reporting.Reports;
public class GetReportInput
{
    public string Name { get; set; }
}
