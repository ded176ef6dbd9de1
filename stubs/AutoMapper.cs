// Stand-in for Volo.Abp.AutoMapper and Volo.Abp.ObjectMapping, not served here: hands mapping on to AutoMapper.
using System.Reflection;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);

        TDestination Map<TSource, TDestination>(TSource source, TDestination destination);
    }

    public interface IObjectMapper<TContext> : IObjectMapper
    {
    }
}

namespace Volo.Abp.AutoMapper
{
    /// <summary>
    /// Here the options are only a map from assembly to a validate flag; ABP's hold configurator
    /// actions and a set of profile types to validate.
    /// </summary>
    public class AbpAutoMapperOptions : Dictionary<Assembly, bool>
    {
        public void AddMaps<TModule>(bool validate = false) => this[typeof(TModule).Assembly] = validate;
    }

    public class AutoMapperObjectMapper<TContext>(IMapper mapper) : IObjectMapper<TContext>
    {
        public TDestination Map<TSource, TDestination>(TSource source) => mapper.Map<TSource, TDestination>(source);

        public TDestination Map<TSource, TDestination>(TSource source, TDestination destination) => mapper.Map(source, destination);
    }

    public static class AbpAutoMapperServiceCollectionExtensions
    {
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddTransient<IObjectMapper<TContext>, AutoMapperObjectMapper<TContext>>();
    }

    public class AbpAutoMapperModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton(serviceProvider => new MapperConfiguration(configuration =>
                configuration.AddMaps(serviceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Keys)).CreateMapper());
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            foreach (var maps in context.ServiceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Where(maps => maps.Value))
            {
                new MapperConfiguration(configuration => configuration.AddMaps(maps.Key)).AssertConfigurationIsValid();
            }
        }
    }
}
