/*
 * A page view model that fills a bindable collection with three fixed roles, each a numeric ID
 * paired with a localized name, and then runs the base initialization.
 */
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Localize;
using DALDELIO.Model.Customer;
using MvvmHelpers;
using MvvmHelpers.Commands;
using System.Threading.Tasks;

namespace DALDELIO.Area.WhishList.ViewModel
{
    public class ChooseRoleViewModel : BasePageViewModel
    {
        ObservableRangeCollection<Roles> _roles;
        /// <summary>
        /// The setter goes through SetProperty, so views bound to Roles are notified when the whole
        /// collection is replaced.
        /// </summary>
        public ObservableRangeCollection<Roles> Roles
        {
            get => _roles; set
            {
                SetProperty(ref _roles, value);
            }
        }
        public ChooseRoleViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
        }
        public override async Task InitializeAsync(object navigationData)
        {
            // A new collection on each call means repeated initialization never duplicates the
            // entries; the IDs 9, 10 and 3 are literals added in this order.
            Roles = new ObservableRangeCollection<Roles>();
            Roles.Add(new Roles { ID = 9,Name = LocalizeText.GetLocalize("PartnerRole") });
            Roles.Add(new Roles { ID = 10, Name = LocalizeText.GetLocalize("ClubRole") });
            Roles.Add(new Roles { ID = 3, Name = LocalizeText.GetLocalize("RegisterRole") });
            // The base initialization runs only after Roles is filled.
            await base.InitializeAsync(navigationData);
        }


    }
}
