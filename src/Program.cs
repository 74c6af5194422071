/*
 * Builds the web host by loading the module tree rooted at VcpReportingHttpApiModule, registering
 * the report and sample services as singletons and a Bearer authentication scheme, then mapping
 * controllers.
 */
using Microsoft.AspNetCore.Authentication;
using Ixtetor.Vcp.Modularity;
using Ixtetor.Vcp.Reporting;
using Ixtetor.Vcp.Reporting.Reports;
using Ixtetor.Vcp.Reporting.Samples;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddModule<VcpReportingHttpApiModule>();
builder.Services.AddHttpContextAccessor();
builder.Services.AddSingleton<IVcpReportsIntegrationService, VcpReportsAppService>();
// This resolves the very same singleton, so both interfaces share one in-memory report store.
builder.Services.AddSingleton<IVcpReportsAppService>(services => services.GetRequiredService<IVcpReportsIntegrationService>());
builder.Services.AddSingleton<ISampleAppService, SampleAppService>();
// Naming "Bearer" in AddAuthentication makes it the default scheme, so UseAuthentication runs this
// handler on every request.
builder.Services.AddAuthentication("Bearer").AddScheme<AuthenticationSchemeOptions, BearerSignInHandler>("Bearer", null);

var app = builder.Build();
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.Run();
