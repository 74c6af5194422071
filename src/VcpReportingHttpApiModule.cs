/*
 * Adds this assembly's controllers to MVC and makes the reporting localization resource inherit
 * the shared UI resource.
 */
using Microsoft.Extensions.DependencyInjection;
using Ixtetor.Vcp.AspNetCore.Mvc;
using Ixtetor.Vcp.Localization;
using Ixtetor.Vcp.Modularity;
using Ixtetor.Vcp.Reporting.Localization;
namespace Ixtetor.Vcp.Reporting;
[DependsOn(
        typeof(VcpReportingApplicationContractsModule),
        typeof(VcpReportingAspNetCoreModule),
        typeof(VcpAspNetCoreMvcModule))]
public class VcpReportingHttpApiModule : VcpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // PreConfigure runs before MVC is built, so the controllers are found as an application
        // part.
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // The IfNotExists check stops the assembly from being added twice when another module
            // has already registered it.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(VcpReportingHttpApiModule).Assembly);
        });
    }
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<VcpLocalizationOptions>(options =>
        {
            // Any key that the reporting resource lacks falls back to the VcpUi resource.
            options.Resources
                .Get<VcpReportingResource>()
                .AddBaseTypes(
                    typeof(global::Localization.Resources.VcpUi.VcpUiResource)
                );
        });
    }
}
