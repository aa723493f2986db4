/*
 * Shown after a successful checkout, its one command sends the user back to the dashboard.
 */
namespace DALDELIO.Area.WhishList.ViewModel
{
    using DALDELIO.Infrastructure;
    using DALDELIO.Infrastructure.Interfaces;
    using System.Threading.Tasks;
    using System.Windows.Input;

    public class CompleteViewModel : BasePageViewModel
    {
        public ICommand BackToDashBoardCommand { get; private set; }

        public CompleteViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            BackToDashBoardCommand = new MvvmHelpers.Commands.AsyncCommand(BackToDashBoard);
        }

        private async Task BackToDashBoard()
        {
            // This goes straight to the dashboard, not one page back into the checkout flow.
            await NavigationService.NavigateBackToDashBoardAsync().ConfigureAwait(false);
        }
    }
}
