// Stand-in for Volo.Abp.AspNetCore.Mvc, not served here: the members that the module calls.
using System.Reflection;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        protected IAbpLazyServiceProvider LazyServiceProvider => HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();

        protected Type LocalizationResourceType { get; set; }

        public IStringLocalizer L => LazyServiceProvider.LazyGetRequiredService<IStringLocalizerFactory>().Create(LocalizationResourceType);

        protected Type ObjectMapperContext { get; set; }

        protected IObjectMapper ObjectMapper =>
            (IObjectMapper)LazyServiceProvider.LazyGetRequiredService(typeof(IObjectMapper<>).MakeGenericType(ObjectMapperContext));

        protected NoContentResult NoContent() => new();
    }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions : Dictionary<Assembly, Type>
    {
        /// <summary>
        /// When no assemblies are given, this stub records nothing, while ABP then uses the
        /// resource type's own assembly.
        /// </summary>
        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                this[assembly] = resourceType;
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    // Sets MVC up, localizes display names by assembly and serves the embedded files.
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var resources = context.Services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
            context.Services.ExecutePreConfiguredActions(context.Services.AddLocalization().AddMvc().AddDataAnnotationsLocalization(options =>
                options.DataAnnotationLocalizerProvider = (type, factory) => factory.Create(resources.GetValueOrDefault(type.Assembly, type))));
            context.Services.AddOptions<StaticFileOptions>().Configure<IOptions<AbpVirtualFileSystemOptions>>(
                (options, fileSystem) => options.FileProvider = new CompositeFileProvider(fileSystem.Value.FileSets));
        }
    }

    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    /// <summary>
    /// Both attributes here ignore their argument; ABP's keep it, as ItemsListPropertyName and
    /// PlainText, for its form tag helpers to read.
    /// </summary>
    public class SelectItemsAttribute : Attribute
    {
        public SelectItemsAttribute(string itemsListPropertyName) { }
    }

    public class ReadOnlyInputAttribute : Attribute
    {
        public ReadOnlyInputAttribute(bool plainText = false) { }
    }
}
