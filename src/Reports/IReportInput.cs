/*
 * Interface with no members, so it adds nothing beyond the type itself.
 */
namespace Ixtetor.Vcp.Reporting.Reports;
public interface IReportInput
{
}
