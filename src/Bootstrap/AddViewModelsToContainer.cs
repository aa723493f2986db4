/*
 * Registers every class in the executing assembly that is assignable to BasePageViewModel as a
 * single instance, so each resolve of a page view model returns the same object.
 */
using Autofac;
using DALDELIO.Infrastructure;
using System.Reflection;

namespace DALDELIO.Bootstrap
{
    public static class AddViewModelsToContainer
    {
        public static void AddViewModels(this ContainerBuilder containerBuilder)
        {
            var assembly = Assembly.GetExecutingAssembly();

            containerBuilder.RegisterAssemblyTypes(assembly)
                .Where(x => x.IsClass && typeof(BasePageViewModel).GetTypeInfo().IsAssignableFrom(x.GetTypeInfo()))
                .SingleInstance();
        }
    }
}
