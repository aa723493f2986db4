/*
 * Groups navigation, service collection and user access as read-only properties behind one
 * interface.
 */
using DALDELIO.Services.Generic.Interfaces;
using DALDELIO.Services.Interfaces;

namespace DALDELIO.Infrastructure.Interfaces
{
	public interface IDependencyObj
	{
		INavigationService NavigationService { get; }
		IUnityOfServices UnityOfServices { get; }
		IUserService UserService { get; }
	}
}
