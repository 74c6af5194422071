/*
 * Carries the user name read from the current request's identity.
 */
namespace Ixtetor.Vcp.Reporting.Samples;
public class SampleDto
{
    public string UserName { get; set; }
}
