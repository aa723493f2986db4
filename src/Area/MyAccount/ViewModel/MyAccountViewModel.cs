/*
 * Backs the account page: when the page appears it loads the signed-in customer's profile into
 * bindable fields and fills a fixed three-entry role list, unless the user is a guest. Each field
 * has an Editable flag that ToggleEditableCommand flips by property name through reflection, and a
 * Validation flag that is true when the field is invalid. SaveCustomerData runs Validate first,
 * builds an update from the current field values and the selected role, and on success turns every
 * Editable flag back off. DeleteCustomer removes the customer, logs the user out and moves to the
 * login page.
 */
using DALDELIO.Infrastructure;
using System.Windows.Input;
using MvvmHelpers;
using MvvmHelpers.Commands;
using System.Threading.Tasks;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Model.Customer;
using System.Linq;
using DALDELIO.Localize;
using System.Reflection;
using DALDELIO.Area.Authentication.ViewModel;
using Xamarin.Forms;

namespace DALDELIO.Area.MyAccount.ViewModel
{
    /// <summary>
    /// Fields bound to the page are set through SetProperty so the view refreshes; the role
    /// selection properties below are plain assignments instead.
    /// </summary>
    public class MyAccountViewModel : BasePageViewModel
    {
        private ObservableRangeCollection<Roles> _roles;
        private string _partnerCode;
        private string _firstName;
        private string _lastName;
        private string _idNumber;
        private string _address;
        private string _phoneNumber;
        /// <summary>
        /// These flags are found again by reflection: ToggleFieldEditable matches the exact
        /// property name and SaveCustomerData matches any bool property whose name contains
        /// "Editable", so renaming one changes which code reaches it.
        /// </summary>
        private bool _partnerCodeEditable;
        private bool _nameEditable;
        private bool _surnameEditable;
        private bool _iDNumberorPINEditable;
        private bool _addressEditable;
        private bool _phoneNumberEditable;
        private bool _roleEditable;
        /// <summary>
        /// Each Validation flag means "show the error" and is therefore true when the field failed
        /// Validate.
        /// </summary>
        private bool _nameValidation;
        private bool _surnameValidation;
        private bool _addressValidation;
        private bool _phoneValidation;
        private bool _iDNumberorPINValidation;
        private bool _roleValidation;

        /// <summary>
        /// Command for toogle filed to Editing
        /// </summary>
        public ICommand ToggleEditableCommand { get; private set; }

        /// <summary>
        /// Command for Saving Customer Data
        /// </summary>
        public ICommand SaveCustomerDataCommand { get; private set; }

        /// <summary>
        /// Command for Deleting Customer
        /// </summary>
        public ICommand DeleteCustomerCommand { get; private set; }
        /// <summary>
        /// Customers Roles
        /// </summary>
        public ObservableRangeCollection<Roles> Roles { get => _roles; set => SetProperty(ref _roles, value); }
        /// <summary>
        /// Partner Code
        /// </summary>
        public string PartnerCode { get => _partnerCode; set => SetProperty(ref _partnerCode, value); }

        /// <summary>
        /// First name
        /// </summary>
        public string FirstName { get => _firstName; set => SetProperty(ref _firstName, value); }

        /// <summary>
        /// Last Name
        /// </summary>
        public string LastName { get => _lastName; set => SetProperty(ref _lastName, value); }

        /// <summary>
        /// ID number
        /// </summary>
        public string IdNumber { get => _idNumber; set => SetProperty(ref _idNumber, value); }

        /// <summary>
        /// Address
        /// </summary>
        public string Address { get => _address; set => SetProperty(ref _address, value); }

        /// <summary>
        /// Phone number
        /// </summary>
        public string PhoneNumber { get => _phoneNumber; set => SetProperty(ref _phoneNumber, value); }
        /// <summary>
        /// Selected role
        /// </summary>
        private Roles _selectedRole { get; set; }
        /// <summary>
        /// Validate reads this to reject a save with no role, and SaveCustomerData reads its ID;
        /// the setter stores the value without raising a change notification.
        /// </summary>
        public Roles SelectedRole
        {
            get { return _selectedRole; }
            set
            {
                _selectedRole = value;
            }
        }

        /// <summary>
        /// Selected index of roles
        /// </summary>
        private int _selectedRoleIndex { get; set; }
        /// <summary>
        /// GetCustomerData sets this from Roles.IndexOf, so it is -1 when the customer's role
        /// matched none of the three entries.
        /// </summary>
        public int SelectedRoleIndex
        {
            get { return _selectedRoleIndex; }
            set
            {
                _selectedRoleIndex = value;
            }
        }
        /// <summary>
        /// Picke role property
        /// </summary>
        private string _pickerRole { get; set; }
        /// <summary>
        /// Holds the role text shown for the customer; GetCustomerData sets it and sends it over
        /// MessagingCenter.
        /// </summary>
        public string PickerRole
        {
            get => _pickerRole;
            set
            {
                _pickerRole = value;
            }
        }

        #region FieldsEditable
        /// <summary>
        /// Property for is Partner code editable
        /// </summary>
        public bool PartnerCodeEditable { get => _partnerCodeEditable; set => SetProperty(ref _partnerCodeEditable, value); }

        /// <summary>
        /// Property for is name editable
        /// </summary>
        public bool NameEditable { get => _nameEditable; set => SetProperty(ref _nameEditable, value); }

        /// <summary>
        /// Property for is surename editable
        /// </summary>
        public bool SurnameEditable { get => _surnameEditable; set => SetProperty(ref _surnameEditable, value); }

        /// <summary>
        /// Property for is id number editable
        /// </summary>
        public bool IDNumberorPINEditable { get => _iDNumberorPINEditable; set => SetProperty(ref _iDNumberorPINEditable, value); }

        /// <summary>
        /// Property for is address editable
        /// </summary>
        public bool AddressEditable { get => _addressEditable; set => SetProperty(ref _addressEditable, value); }

        /// <summary>
        /// Property for is phone Number editable
        /// </summary>
        public bool PhoneNumberEditable { get => _phoneNumberEditable; set => SetProperty(ref _phoneNumberEditable, value); }

        /// <summary>
        /// Property for is role editable
        /// </summary>
        public bool RoleEditable { get => _roleEditable; set => SetProperty(ref _roleEditable, value); }
        #endregion

        #region Validation
        /// <summary>
        /// Propertiy for name validation
        /// </summary>
        public bool NameValidation { get => _nameValidation; set => SetProperty(ref _nameValidation, value); }

        /// <summary>
        /// Propertiy for surename validation
        /// </summary>
        public bool SurNameValidation { get => _surnameValidation; set => SetProperty(ref _surnameValidation, value); }

        /// <summary>
        /// Propertiy for address validation
        /// </summary>
        public bool AddressValidation { get => _addressValidation; set => SetProperty(ref _addressValidation, value); }

        /// <summary>
        /// Property for phone validation
        /// </summary>
        public bool PhoneValidation { get => _phoneValidation; set => SetProperty(ref _phoneValidation, value); }

        /// <summary>
        /// Filled only when the phone number is empty; a later valid number clears PhoneValidation
        /// but leaves this text as it was.
        /// </summary>
        private string _phoneValidationMessage = string.Empty;

        /// <summary>
        /// Property for phone validation message
        /// </summary>
        public string PhoneValidationMessage { get => _phoneValidationMessage; set => SetProperty(ref _phoneValidationMessage, value); }

        /// <summary>
        /// Property for IDNumberorPIN
        /// </summary>
        public bool IDNumberorPINValidation { get => _iDNumberorPINValidation; set => SetProperty(ref _iDNumberorPINValidation, value); }

        /// <summary>
        /// Property for RoleValidation
        /// </summary>
        public bool RoleValidation { get => _roleValidation; set => SetProperty(ref _roleValidation, value); }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dependencyObj"></param>
        public MyAccountViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            // The command parameter is the name of the bool property to flip, for example
            // "AddressEditable".
            ToggleEditableCommand = new AsyncCommand<string>(ToggleFieldEditable);
            SaveCustomerDataCommand = new AsyncCommand(SaveCustomerData);
            DeleteCustomerCommand = new AsyncCommand(DeleteCustomer);
            // Starts empty; GetCustomerData fills it each time the page appears.
            Roles = new ObservableRangeCollection<Roles>();
        }

        /// <summary>
        /// Page appearing event
        /// </summary>
        /// <returns></returns>
        public override Task OnPageAppearing()
        {
            // Started without being awaited, so the base appearing logic runs while the customer
            // is still loading.
            GetCustomerData();
            return base.OnPageAppearing();
        }

        /// <summary>
        /// Loading customer data
        /// </summary>
        /// <returns></returns>
        private async Task GetCustomerData() 
        {
            // For a guest nothing is loaded and the fields keep whatever values they already had.
            if (!User.IsGuest)
            {
                // Cleared first so that a page appearing again does not add the three roles a
                // second time.
                Roles.Clear();
                Roles.Add(new Roles { ID = 9, Name = LocalizeText.GetLocalize("PartnerRole") });
                Roles.Add(new Roles { ID = 10, Name = LocalizeText.GetLocalize("ClubRole") });
                Roles.Add(new Roles { ID = 3, Name = LocalizeText.GetLocalize("RegisterRole") });
                // ConfigureAwait(false) lets the code after this await continue on a thread other
                // than the one that started it.
                var customerData = await CallAsync(() =>
                {
                    return UnityOfServices.CustomerService.GetCustomer(User.CustomerId);
                }).ConfigureAwait(false);

                // When the service returns null the previous field values stay in place.
                if (customerData != null)
                {
                    PartnerCode = customerData.PartnerCode;
                    FirstName = customerData.FirstName;
                    LastName = customerData.LastName;
                    IdNumber = customerData.IdNumber;
                    Address = customerData.Address;
                    PhoneNumber = customerData.PhoneNumber;
                    // The register role's name is the fallback text. For RoleId 10 the club entry
                    // is found, PickerRole becomes its name and SelectedRoleIndex is 1. For RoleId
                    // 5 nothing matches, SelectedRole is null, PickerRole keeps the register name
                    // and the index is -1.
                    PickerRole = Roles.FirstOrDefault(f => f.ID == 3).Name;
                    SelectedRole = Roles.FirstOrDefault(f => f.ID == customerData.RoleId);
                    if (SelectedRole != null)
                        PickerRole = SelectedRole.Name ?? "";

                    SelectedRoleIndex = Roles.IndexOf(SelectedRole);
                    // Published with this view model as sender under the key "SendRoleName",
                    // carrying the role text.
                    MessagingCenter.Send(this, "SendRoleName", PickerRole);
                }
            }

        }

        /// <summary>
        /// Toggle fields to Editable mode
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        private async Task ToggleFieldEditable(string FieldName)
        {
            // Only a public bool property whose name equals the argument exactly qualifies. An
            // unknown name or a non-bool property leaves everything unchanged. Any public bool
            // matches, the Validation flags included.
            var property = this.GetType().GetProperties().FirstOrDefault(w => w.Name == FieldName && w.PropertyType == typeof(bool));
            if (property != null)
            {
                // The negated value is written through the property setter rather than the field,
                // so SetProperty raises the change and the view switches that field's mode.
                bool enabled = (bool)property.GetValue(this);
                property.SetValue(this, !enabled);
            }
        }

        /// <summary>
        /// Saving customer data
        /// </summary>
        /// <returns></returns>
        private async Task SaveCustomerData() 
        {
            // Validate sets every Validation flag as a side effect; when it returns false no
            // update is sent.
            if (await Validate())
            {
                // Validate returns true only with a non-null SelectedRole, so SelectedRole.ID has
                // a value at this point.
                var customer = new UpdateCustomerDto
                {
                    PartnerCode = PartnerCode,
                    FirstName = FirstName,
                    LastName = LastName,
                    IdNumber = IdNumber,
                    Address = Address,
                    PhoneNumber = PhoneNumber,
                    CustomerId = User.CustomerId,
                    RoleId = SelectedRole.ID
                };

                // The Editable reset and the success alert below run only when the update went
                // through; a refused one keeps the fields as they are.
                if (!await CallAsync(() =>
                {
                    // Sends the DTO built above, with the current CustomerId taken from User.
                    return UnityOfServices.CustomerService.Update(customer);
                }).ConfigureAwait(false))
                    return;


                // Matching is by name substring, so it covers the FieldsEditable flags and any
                // other public bool property whose name contains "Editable".
                var editableProperties = this.GetType().GetProperties().Where(w => w.Name.Contains("Editable") && w.PropertyType == typeof(bool));

                if (editableProperties != null)
                {
                    foreach (var item in editableProperties)
                    {
                        bool enabled = (bool)item.GetValue(this);
                        // Only flags that are on are written, so fields already read-only raise no
                        // change notification.
                        if (enabled)
                        {
                            item.SetValue(this, !enabled);
                        }
                    }
                }
                // Uses the same localization source as the rest of the page for the message text.
                UserAlert("DALDELIO", LocalizeText.GetLocalize("SuccesfulSaved"), "", "");
            }

        }

        /// <summary>
        /// Data validation
        /// </summary>
        /// <returns></returns>
        private async Task<bool> Validate() 
        {
            // Every check runs even after one fails, so all invalid fields are flagged in one
            // pass. Example: FirstName is "" and PhoneNumber is null, while the rest are filled
            // and a role is chosen. NameValidation and PhoneValidation become true, the other four
            // flags false, and the result is false.
            bool valid = true;

            if (string.IsNullOrEmpty(FirstName))
            {
                valid = false;
                // The flag is true when the field is invalid, which is the opposite of valid.
                NameValidation = !valid;
            }
            else
            {
                NameValidation = false;
            }

            // Same pattern as the name check; whitespace-only text counts as filled because only
            // null or empty fails.
            if (string.IsNullOrEmpty(LastName))
            {
                valid = false;
                SurNameValidation = !valid;
            }
            else
            {
                SurNameValidation = false;
            }

            if (string.IsNullOrEmpty(Address))
            {
                valid = false;
                AddressValidation = !valid;
            }
            else
            {
                AddressValidation = false;
            }

            if (string.IsNullOrEmpty(PhoneNumber))
            {
                valid = false;
                PhoneValidation = !valid;
                // The phone message is the only one set here; the other fields show errors through
                // their flags alone.
                PhoneValidationMessage = LocalizeText.GetLocalize("PhoneRequired");
            }
            else
            {
                PhoneValidation = false;
            }

            // The ID number is required even though no format is checked.
            if (string.IsNullOrEmpty(IdNumber))
            {
                valid = false;
                IDNumberorPINValidation = !valid;
            }
            else
            {
                IDNumberorPINValidation = false;
            }

            // A null role fails the check, which happens when the loaded RoleId matched none of
            // the three entries and the user has not picked one.
            if (SelectedRole == null)
            {
                valid = false;
                RoleValidation = !valid;
            }
            else
            {
                RoleValidation = false;
            }
            return valid;
        }

        /// <summary>
        /// Deleting customer
        /// </summary>
        /// <returns></returns>
        private async Task DeleteCustomer() 
        {
            // The logout and navigation below run only when the removal went through.
            if (!await CallAsync(() =>
            {
                // Removes the account identified by the signed-in user's CustomerId.
                return UnityOfServices.CustomerService.RemoveCustomer(User.CustomerId);
            }).ConfigureAwait(false))
                return;
            // Logout is awaited before navigating, so the login page opens with no user session
            // left.
            await User.LogOut();
            // Navigation goes by view model type; the service resolves the LoginViemModel page.
            await NavigationService.NavigateToAsync<LoginViemModel>();
        }
    }
}
