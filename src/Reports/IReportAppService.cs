/*
 * Generic interface with two type parameters and no members at all.
 */
namespace Ixtetor.Vcp.Reporting.Reports;
public interface IReportAppService<TReportInput, TReportResult>
{
}
