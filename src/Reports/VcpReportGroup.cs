/*
 * A named group from configuration, listing only reports that are actually stored.
 */
namespace Ixtetor.Vcp.Reporting.Reports;
public class VcpReportGroup
{
    public string Name { get; set; }

    public List<VcpReportInfo> Reports { get; set; }
}
