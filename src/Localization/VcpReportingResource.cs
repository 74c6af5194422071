/*
 * An empty class with no members, so only its type can be referred to.
 */
namespace Ixtetor.Vcp.Reporting.Localization;
public class VcpReportingResource
{
}
