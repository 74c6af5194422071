/*
 * Carries a stored report's name and raw bytes, which JSON serializes as Base64.
 */
namespace Ixtetor.Vcp.Reporting.Reports;
public class GetReportResult
{
    public string Name { get; set; }

    public byte[] Content { get; set; }
}
