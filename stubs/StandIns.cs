// Stand-ins for the ABP packages not served here, and for sign-in: "Bearer <user id>" signs a request in.
using System.Reflection;
using System.Security.Claims;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Volo.Abp.Modularity;

public static class SignInStandIn
{
    public static void UseSignInStandIn(this IApplicationBuilder app) => app.Use((context, next) =>
    {
        var userId = context.Request.Headers.Authorization.ToString().Replace("Bearer ", "");
        context.User = new ClaimsPrincipal(new ClaimsIdentity([new Claim(ClaimTypes.NameIdentifier, userId)]));
        return next();
    });
}

namespace Volo.Abp.AspNetCore.Mvc
{
    [ApiController]
    public abstract class AbpControllerBase : ControllerBase
    {
        protected Type LocalizationResource { get; set; }
    }

    // Parameters of GET actions come from the route and the query string, never from the body.
    public class AbpAspNetCoreMvcModule : AbpModule, IActionModelConvention
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddHttpContextAccessor();
            context.Services.ExecutePreConfiguredActions(context.Services.AddControllers(options => options.Conventions.Add(this)));
        }

        public void Apply(ActionModel action)
        {
            if (action.Attributes.OfType<HttpGetAttribute>().Any())
            {
                foreach (var parameter in action.Parameters)
                {
                    parameter.BindingInfo = null;
                }
            }
        }
    }

    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (mvcBuilder.PartManager.ApplicationParts.All(p => p.Name != assembly.GetName().Name))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource;
}

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        /// <summary>
        /// An unregistered type gets a new empty resource in this stub, whereas ABP throws an
        /// AbpException when no resource is registered for the type.
        /// </summary>
        public LocalizationResource Get<TResource>() => this.GetOrAdd(typeof(TResource), () => new());
    }

    public class LocalizationResource
    {
        public List<Type> BaseResourceTypes { get; } = [];

        public void AddBaseTypes(params Type[] types) => BaseResourceTypes.AddRange(types);
    }
}

namespace Volo.Abp.Application.Dtos
{
    public record ListResultDto<T>(IReadOnlyList<T> Items);

    public record PagedResultDto<T>(long TotalCount, IReadOnlyList<T> Items) : ListResultDto<T>(Items);
}
