/*
 * Collects a new customer's details, checks them all at once, registers them through
 * CustomerService, then logs the customer in with the same email and password. InitializeAsync
 * must run first: it fills the role list and sets _isFromMyAccount, which decides whether the
 * registration is sent as the current guest customer and where the flow ends. Validate sets one
 * flag per field plus two messages that the page binds to, and Register sends nothing unless every
 * check and the terms box pass. Each server step that yields null stops the flow, so a failed
 * login after a successful registration leaves the user on this form.
 */
using DALDELIO.Area.Dashboard.ViewModel;
using DALDELIO.Helper;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Localize;
using DALDELIO.Model.Customer;
using MvvmHelpers;
using MvvmHelpers.Commands;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DALDELIO.Area.Authentication.ViewModel
{
    /// <summary>
    /// Registration form. Opened from the login page it goes on to the main view; hosted in the
    /// account tab for a guest it asks MainView to show the new customer's account instead.
    /// </summary>
    public class RegisterViewModel : BasePageViewModel
    {
        /// <summary>
        /// Set only in InitializeAsync; false unless the navigation data is the bool true.
        /// </summary>
        private bool _isFromMyAccount;
        private string _firstName;
        private string _lastName;
        private string _partnerCode;
        private string _idNumber;
        private string _address;
        private string _area;
        private string _postalCode;
        private string _email;
        private string _phoneNumber;
        private string _passWord;
        private string _confirmPassWord;
        private bool _acceptTerms;
        private Roles _selectedRole;
        /// <summary>
        /// Each validation flag is true when its field fails, so a true value marks an error.
        /// </summary>
        private bool _nameValidation;
        private bool _surNameValidation;
        private bool _iDNumberorPINValidation;
        private bool _addressValidation;
        private bool _areaValidation;
        private bool _postalCodeValidation;
        private bool _emailValidation;
        private string _emailValidationMessage;
        private bool _phoneValidation;
        private bool _passwordValidation;
        private bool _confirmPasswordValidation;
        private string _confirmPasswordValidationMessage;
        private bool _roleValidation;

        public ICommand RegisterCommand { get; private set; }

        /// <summary>
        /// Filled in InitializeAsync; the property has only a getter, so the page always binds to
        /// this same collection.
        /// </summary>
        public ObservableRangeCollection<Roles> Roles { get; } = new ObservableRangeCollection<Roles>();

        public string FirstName { get => _firstName; set => SetProperty(ref _firstName, value); }
        public string LastName { get => _lastName; set => SetProperty(ref _lastName, value); }
        public string PartnerCode { get => _partnerCode; set => SetProperty(ref _partnerCode, value); }
        public string IdNumber { get => _idNumber; set => SetProperty(ref _idNumber, value); }
        public string Address { get => _address; set => SetProperty(ref _address, value); }
        public string Area { get => _area; set => SetProperty(ref _area, value); }
        public string PostalCode { get => _postalCode; set => SetProperty(ref _postalCode, value); }
        public string Email { get => _email; set => SetProperty(ref _email, value); }
        public string PhoneNumber { get => _phoneNumber; set => SetProperty(ref _phoneNumber, value); }
        public string PassWord { get => _passWord; set => SetProperty(ref _passWord, value); }
        public string ConfirmPassWord { get => _confirmPassWord; set => SetProperty(ref _confirmPassWord, value); }
        public bool AcceptTerms { get => _acceptTerms; set => SetProperty(ref _acceptTerms, value); }
        public Roles SelectedRole { get => _selectedRole; set => SetProperty(ref _selectedRole, value); }

        #region Validation
        public bool NameValidation { get => _nameValidation; set => SetProperty(ref _nameValidation, value); }
        public bool SurNameValidation { get => _surNameValidation; set => SetProperty(ref _surNameValidation, value); }
        public bool IDNumberorPINValidation { get => _iDNumberorPINValidation; set => SetProperty(ref _iDNumberorPINValidation, value); }
        public bool AddressValidation { get => _addressValidation; set => SetProperty(ref _addressValidation, value); }
        public bool AreaValidation { get => _areaValidation; set => SetProperty(ref _areaValidation, value); }
        public bool PostalCodeValidation { get => _postalCodeValidation; set => SetProperty(ref _postalCodeValidation, value); }
        public bool EmailValidation { get => _emailValidation; set => SetProperty(ref _emailValidation, value); }
        public string EmailValidationMessage { get => _emailValidationMessage; set => SetProperty(ref _emailValidationMessage, value); }
        public bool PhoneValidation { get => _phoneValidation; set => SetProperty(ref _phoneValidation, value); }
        public bool PasswordValidation { get => _passwordValidation; set => SetProperty(ref _passwordValidation, value); }
        public bool ConfirmPasswordValidation { get => _confirmPasswordValidation; set => SetProperty(ref _confirmPasswordValidation, value); }
        public string ConfirmPasswordValidationMessage { get => _confirmPasswordValidationMessage; set => SetProperty(ref _confirmPasswordValidationMessage, value); }
        public bool RoleValidation { get => _roleValidation; set => SetProperty(ref _roleValidation, value); }
        #endregion

        public RegisterViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            RegisterCommand = new AsyncCommand(Register);
        }

        /// <summary>
        /// True as navigation data means the form is hosted in the account tab of a guest.
        /// </summary>
        public override Task InitializeAsync(object navigationData)
        {
            _isFromMyAccount = navigationData is bool fromMyAccount && fromMyAccount;
            // Clearing first keeps a repeated initialization from listing each role twice. ID 3 is
            // the value RoleEnum.Registered carries; the other two ids are used as they stand.
            Roles.Clear();
            Roles.Add(new Roles { ID = 9, Name = LocalizeText.GetLocalize("PartnerRole") });
            Roles.Add(new Roles { ID = 10, Name = LocalizeText.GetLocalize("ClubRole") });
            Roles.Add(new Roles { ID = 3, Name = LocalizeText.GetLocalize("RegisterRole") });
            return base.InitializeAsync(navigationData);
        }

        private bool Validate()
        {
            // Every flag is recomputed on each call, so an error clears once its field is fixed
            // and all failing fields show together, not just the first. PartnerCode is not checked
            // and may stay empty.
            NameValidation = string.IsNullOrEmpty(FirstName);
            SurNameValidation = string.IsNullOrEmpty(LastName);
            IDNumberorPINValidation = string.IsNullOrEmpty(IdNumber);
            AddressValidation = string.IsNullOrEmpty(Address);
            AreaValidation = string.IsNullOrEmpty(Area);
            PostalCodeValidation = string.IsNullOrEmpty(PostalCode);
            PhoneValidation = string.IsNullOrEmpty(PhoneNumber);
            PasswordValidation = string.IsNullOrEmpty(PassWord);
            RoleValidation = SelectedRole == null;

            // An empty email gets EmailRequired and a filled but malformed one gets
            // EmailIsNotValid; otherwise the message is empty. The flag below is true exactly when
            // a message was chosen.
            EmailValidationMessage = string.IsNullOrEmpty(Email) ? LocalizeText.GetLocalize("EmailRequired")
                : !ValidationHelpers.ValidEmail(Email) ? LocalizeText.GetLocalize("EmailIsNotValid") : string.Empty;
            EmailValidation = !string.IsNullOrEmpty(EmailValidationMessage);

            // The confirmation follows the same pattern: empty gives ConfirmPasswordRequired, and
            // a value that differs from PassWord by ordinal, case-sensitive comparison gives the
            // mismatch text. For example, PassWord "abc" with ConfirmPassWord "ABC" sets the flag.
            ConfirmPasswordValidationMessage = string.IsNullOrEmpty(ConfirmPassWord) ? LocalizeText.GetLocalize("ConfirmPasswordRequired")
                : ConfirmPassWord != PassWord ? LocalizeText.GetLocalize("PasswordandConfirmpasswordnotmatch") : string.Empty;
            ConfirmPasswordValidation = !string.IsNullOrEmpty(ConfirmPasswordValidationMessage);

            var valid = !(NameValidation || SurNameValidation || IDNumberorPINValidation || AddressValidation || AreaValidation
                || PostalCodeValidation || PhoneValidation || PasswordValidation || RoleValidation || EmailValidation || ConfirmPasswordValidation);
            // Terms are checked only after every field passes, so this alert never appears
            // alongside field errors. With all fields valid and AcceptTerms false, Validate shows
            // the alert and returns false.
            if (valid && !AcceptTerms)
            {
                UserAlert(LocalizeText.GetLocalize("Warning"), LocalizeText.GetLocalize("PleaseAcceptTermAndConditions"));
                valid = false;
            }
            return valid;
        }

        private async Task Register()
        {
            if (!Validate())
                return;

            // SelectedRole is non-null here because Validate flagged a null role. From the account
            // tab the registration carries the current User.CustomerId with IsGuest set; otherwise
            // CustomerId is 0.
            var customer = new RegisterCustomerDto
            {
                FirstName = FirstName,
                LastName = LastName,
                PartnerCode = PartnerCode,
                IdNumber = IdNumber,
                Address = Address,
                Area = Area,
                PostalCode = PostalCode,
                Email = Email,
                PhoneNumber = PhoneNumber,
                PassWord = PassWord,
                StoreId = StoreId,
                IsGuest = _isFromMyAccount,
                CustomerId = _isFromMyAccount ? User.CustomerId : 0,
                RoleId = SelectedRole.ID
            };
            var registered = await CallAsync(() => UnityOfServices.CustomerService.Register(customer)).ConfigureAwait(false);
            if (registered == null)
                return;

            // The new customer is logged in at once.
            var accountToken = await CallAsync(() => UnityOfServices.TokenService.GetUserToken(Email, PassWord, StoreId, false)).ConfigureAwait(false);
            if (accountToken == null)
                return;
            await User.SetAccountToken(accountToken).ConfigureAwait(false);

            // The hosted form sends the message with the registered email and does no navigation
            // itself; the form opened from login navigates to MainViewModel.
            if (_isFromMyAccount)
                MessagingCenter.Send<RegisterViewModel, string>(this, "ChangeMyAccountPage", registered.Email);
            else
                await NavigationService.NavigateToAsync<MainViewModel>().ConfigureAwait(false);
        }
    }
}
