// Stand-ins for outside modules not to be had here: the maker's theme (its layout is in Pages/),
// the maker's alarm-close web module and the third-party tag helper module.
using Volo.Abp.Modularity;

namespace Zalvotia.Abp.AspNetCore.Mvc.Ui.Theme.Layouts
{
    public class ZalvotiaAbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
    }
}

namespace Zalvotia.Ics.AlarmClose.Web
{
    public class AlarmCloseWebModule : AbpModule
    {
    }
}

namespace Bangle.Abp.TagHelperPlus
{
    public class BangleAbpTagHelperPlusModule : AbpModule
    {
    }
}
