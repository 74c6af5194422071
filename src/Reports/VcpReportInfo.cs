/*
 * The name and byte length of one stored report.
 */
namespace Ixtetor.Vcp.Reporting.Reports;
public class VcpReportInfo
{
    public string Name { get; set; }

    public long Size { get; set; }
}
