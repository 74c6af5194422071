// Stand-in for the maker's hosting framework, which can't be had: the members this module calls, on ASP.NET Core.
using System.Reflection;
using Ixtetor.Vcp.Content;
using Ixtetor.Vcp.Modularity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace Ixtetor.Vcp
{
    public class RemoteServiceAttribute : Attribute { public string Name { get; set; } }
}

namespace Ixtetor.Vcp.Content
{
    public interface IRemoteStreamContent { Stream GetStream(); }

    public class RemoteStreamContentBinder : IModelBinderProvider, IModelBinder
    {
        public IModelBinder GetBinder(ModelBinderProviderContext context) =>
            context.Metadata.ModelType == typeof(IRemoteStreamContent) ? this : null;

        public Task BindModelAsync(ModelBindingContext context)
        {
            context.Result = ModelBindingResult.Success(new RequestBody(context.HttpContext.Request.Body));
            return Task.CompletedTask;
        }

        private class RequestBody(Stream body) : IRemoteStreamContent { public Stream GetStream() => body; }
    }
}

namespace Ixtetor.Vcp.Application.Dtos
{
    public class PagedResultRequestDto { public int SkipCount { get; set; } public int MaxResultCount { get; set; } = 10; }

    public class PagedResultDto<T> { public long TotalCount { get; set; } public IReadOnlyList<T> Items { get; set; } }
}

namespace Ixtetor.Vcp.Modularity
{
    public class ServiceConfigurationContext(IServiceCollection services)
    {
        public IServiceCollection Services { get; } = services;
        internal List<Delegate> PreConfigureActions { get; } = new();
    }

    public class DependsOnAttribute(params Type[] types) : Attribute { public Type[] Types { get; } = types; }

    public abstract class VcpModule
    {
        internal ServiceConfigurationContext Context { get; set; }
        public virtual void PreConfigureServices(ServiceConfigurationContext context) { }
        public virtual void ConfigureServices(ServiceConfigurationContext context) { }
        // Kept until the module that builds T runs it.
        protected void PreConfigure<T>(Action<T> action) => Context.PreConfigureActions.Add(action);
        protected void Configure<T>(Action<T> action) where T : class => Context.Services.Configure(action);
    }

    public static class ModuleLoader
    {
        public static void AddModule<TModule>(this IServiceCollection services) where TModule : VcpModule
        {
            var context = new ServiceConfigurationContext(services);
            var modules = new List<VcpModule>();
            void Load(Type type)
            {
                if (modules.Any(module => module.GetType() == type)) return;
                foreach (var dependency in type.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.Types)) Load(dependency);
                var module = (VcpModule)Activator.CreateInstance(type);
                module.Context = context;
                modules.Add(module);
            }
            Load(typeof(TModule));
            modules.ForEach(module => module.PreConfigureServices(context));
            modules.ForEach(module => module.ConfigureServices(context));
        }
    }
}

namespace Ixtetor.Vcp.AspNetCore.Mvc
{
    public abstract class VcpControllerBase : ControllerBase { protected Type LocalizationResource { get; set; } }

    public class VcpAspNetCoreMvcModule : VcpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var mvcBuilder = context.Services.AddControllers(options =>
                options.ModelBinderProviders.Insert(0, new RemoteStreamContentBinder()));
            foreach (var action in context.PreConfigureActions.OfType<Action<IMvcBuilder>>()) action(mvcBuilder);
        }
    }

    public static class MvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
                mvcBuilder.AddApplicationPart(assembly);
        }
    }
}

namespace Ixtetor.Vcp.Localization
{
    public class VcpLocalizationOptions { public ResourceList Resources { get; } = new(); }

    public class ResourceList : Dictionary<Type, ResourceEntry>
    {
        public ResourceEntry Get<TResource>() =>
            TryGetValue(typeof(TResource), out var entry) ? entry : this[typeof(TResource)] = new();
    }

    public class ResourceEntry : List<Type>
    {
        public ResourceEntry AddBaseTypes(params Type[] types)
        {
            AddRange(types);
            return this;
        }
    }
}

namespace Localization.Resources.VcpUi
{
    public class VcpUiResource { }
}
