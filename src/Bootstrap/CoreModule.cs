/*
 * Autofac module that, when loaded, adds all services and then all page view models.
 */
using Autofac;

namespace DALDELIO.Bootstrap
{
    public class CoreModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            builder.AddServices();
            builder.AddViewModels();
        }
    }
}
