/*
 * Bundles the navigation service, the service aggregate and the user service into one object, so
 * view models such as BasePageViewModel take a single constructor argument and copy the three
 * references from it.
 */
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Services.Generic.Interfaces;
using DALDELIO.Services.Interfaces;

namespace DALDELIO.Infrastructure
{
    public class DependencyObj : IDependencyObj
    {
        public DependencyObj(INavigationService navigationService,
            IUnityOfServices unityOfServices
        , IUserService userService)
        {
            NavigationService = navigationService;
            UnityOfServices = unityOfServices;
            UserService = userService;


        }
        public IUserService UserService { get; private set; }
        public INavigationService NavigationService { get; private set; }
        public IUnityOfServices UnityOfServices { get; private set; }
    }
}
