/*
 * Declares a module with no dependencies, attributes or overrides of its own.
 */
using Ixtetor.Vcp.Modularity;
namespace Ixtetor.Vcp.Reporting;
public class VcpReportingApplicationContractsModule : VcpModule
{
}
