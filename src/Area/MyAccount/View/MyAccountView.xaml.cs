/*
 * Keeps the role picker's title showing a role name, set either by a "SendRoleName" message from
 * the view model or by the user's selection, and both paths update the title on the main thread.
 */
using System;
using DALDELIO.Area.MyAccount.ViewModel;
using DALDELIO.Infrastructure;
using DALDELIO.Model.Customer;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.MyAccount.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAccountView : BaseContentPage
    {
        public MyAccountView()
            : base(false) 
        {
            InitializeComponent();

            rolePicker.SelectedIndexChanged += RolePicker_SelectedIndexChanged;

            // The callback fires only for messages sent by a MyAccountViewModel under this exact
            // name.
            MessagingCenter.Subscribe<MyAccountViewModel, string>(this, "SendRoleName", (sender, roleName) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    rolePicker.Title = roleName;
                });
            });
        }

        private void RolePicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // The exact type check means a null item, another type, or even a Roles subclass
                // leaves the title unchanged.
                if (rolePicker.SelectedItem != null && rolePicker.SelectedItem.GetType() == typeof(Model.Customer.Roles))
                {
                    var selectedRole = (Roles)rolePicker.SelectedItem;
                    rolePicker.Title = selectedRole.Name;
                }
            });
        }
    }
}
