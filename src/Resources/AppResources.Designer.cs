namespace DALDELIO.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Build.Tasks.StronglyTypedResourceBuilder", "15.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppResources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((AppResources.resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DALDELIO.Resources.AppResources", typeof(AppResources).Assembly);
                    AppResources.resourceMan = temp;
                }
                return AppResources.resourceMan;
            }
        }


        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return AppResources.resourceCulture;
            }
            set
            {
                AppResources.resourceCulture = value;
            }
        }

        internal static string ABO
        {
            get
            {
                return ResourceManager.GetString("ABO", resourceCulture);
            }
        }

        internal static string ABOUT
        {
            get
            {
                return ResourceManager.GetString("ABOUT", resourceCulture);
            }
        }

        internal static string AboutUsStr
        {
            get
            {
                return ResourceManager.GetString("AboutUsStr", resourceCulture);
            }
        }

        internal static string ADD
        {
            get
            {
                return ResourceManager.GetString("ADD", resourceCulture);
            }
        }

        internal static string AddNewAddresses
        {
            get
            {
                return ResourceManager.GetString("AddNewAddresses", resourceCulture);
            }
        }

        internal static string Address
        {
            get
            {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }

        internal static string Addresses
        {
            get
            {
                return ResourceManager.GetString("Addresses", resourceCulture);
            }
        }

        internal static string AddressRequired
        {
            get
            {
                return ResourceManager.GetString("AddressRequired", resourceCulture);
            }
        }

        internal static string All
        {
            get
            {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }

        internal static string AreaCity
        {
            get
            {
                return ResourceManager.GetString("AreaCity", resourceCulture);
            }
        }

        internal static string AreaRequired
        {
            get
            {
                return ResourceManager.GetString("AreaRequired", resourceCulture);
            }
        }

        internal static string BACKTODASHBOARD
        {
            get
            {
                return ResourceManager.GetString("BACKTODASHBOARD", resourceCulture);
            }
        }

        internal static string BackToLogin
        {
            get
            {
                return ResourceManager.GetString("BackToLogin", resourceCulture);
            }
        }

        internal static string BadRequest
        {
            get
            {
                return ResourceManager.GetString("BadRequest", resourceCulture);
            }
        }

        internal static string CancelUpdate
        {
            get
            {
                return ResourceManager.GetString("CancelUpdate", resourceCulture);
            }
        }

        internal static string Categories
        {
            get
            {
                return ResourceManager.GetString("Categories", resourceCulture);
            }
        }

        internal static string ChangePassword
        {
            get
            {
                return ResourceManager.GetString("ChangePassword", resourceCulture);
            }
        }

        internal static string ClubRole
        {
            get
            {
                return ResourceManager.GetString("ClubRole", resourceCulture);
            }
        }

        internal static string Code
        {
            get
            {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }

        internal static string Collection
        {
            get
            {
                return ResourceManager.GetString("Collection", resourceCulture);
            }
        }

        internal static string CompanyAddress
        {
            get
            {
                return ResourceManager.GetString("CompanyAddress", resourceCulture);
            }
        }

        internal static string CompanyName
        {
            get
            {
                return ResourceManager.GetString("CompanyName", resourceCulture);
            }
        }

        internal static string CompanyPhone
        {
            get
            {
                return ResourceManager.GetString("CompanyPhone", resourceCulture);
            }
        }

        internal static string CompanySupport
        {
            get
            {
                return ResourceManager.GetString("CompanySupport", resourceCulture);
            }
        }

        internal static string COMPLETE
        {
            get
            {
                return ResourceManager.GetString("COMPLETE", resourceCulture);
            }
        }

        internal static string CompleteMessage
        {
            get
            {
                return ResourceManager.GetString("CompleteMessage", resourceCulture);
            }
        }

        internal static string Confirmpassword
        {
            get
            {
                return ResourceManager.GetString("Confirmpassword", resourceCulture);
            }
        }

        internal static string ConfirmPasswordRequired
        {
            get
            {
                return ResourceManager.GetString("ConfirmPasswordRequired", resourceCulture);
            }
        }

        internal static string Country
        {
            get
            {
                return ResourceManager.GetString("Country", resourceCulture);
            }
        }

        internal static string Dashboard
        {
            get
            {
                return ResourceManager.GetString("Dashboard", resourceCulture);
            }
        }

        internal static string DeleteAccount
        {
            get
            {
                return ResourceManager.GetString("DeleteAccount", resourceCulture);
            }
        }

        internal static string Dontyouhaveanaccount
        {
            get
            {
                return ResourceManager.GetString("Dontyouhaveanaccount", resourceCulture);
            }
        }

        internal static string Email
        {
            get
            {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }

        internal static string EmailIsNotValid
        {
            get
            {
                return ResourceManager.GetString("EmailIsNotValid", resourceCulture);
            }
        }

        internal static string EmailRequired
        {
            get
            {
                return ResourceManager.GetString("EmailRequired", resourceCulture);
            }
        }

        internal static string Error
        {
            get
            {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        internal static string IagreewithallTermsConditions
        {
            get
            {
                return ResourceManager.GetString("IagreewithallTermsConditions", resourceCulture);
            }
        }

        internal static string IAmSearchingFor
        {
            get
            {
                return ResourceManager.GetString("IAmSearchingFor", resourceCulture);
            }
        }

        internal static string IDNumberorPIN
        {
            get
            {
                return ResourceManager.GetString("IDNumberorPIN", resourceCulture);
            }
        }

        internal static string IDNumberorPINPH
        {
            get
            {
                return ResourceManager.GetString("IDNumberorPINPH", resourceCulture);
            }
        }

        internal static string IDNumberorPINRequired
        {
            get
            {
                return ResourceManager.GetString("IDNumberorPINRequired", resourceCulture);
            }
        }

        internal static string IForgotMyPassword
        {
            get
            {
                return ResourceManager.GetString("IForgotMyPassword", resourceCulture);
            }
        }

        internal static string InvalidPassword
        {
            get
            {
                return ResourceManager.GetString("InvalidPassword", resourceCulture);
            }
        }

        internal static string InvalidUserNameOrPassword
        {
            get
            {
                return ResourceManager.GetString("InvalidUserNameOrPassword", resourceCulture);
            }
        }

        internal static string JoinAsGuest
        {
            get
            {
                return ResourceManager.GetString("JoinAsGuest", resourceCulture);
            }
        }

        internal static string LogIn
        {
            get
            {
                return ResourceManager.GetString("LogIn", resourceCulture);
            }
        }

        internal static string LogInUpperCase
        {
            get
            {
                return ResourceManager.GetString("LogInUpperCase", resourceCulture);
            }
        }

        internal static string LOGOUT
        {
            get
            {
                return ResourceManager.GetString("LOGOUT", resourceCulture);
            }
        }

        internal static string LRWebSite1
        {
            get
            {
                return ResourceManager.GetString("LRWebSite1", resourceCulture);
            }
        }

        internal static string LRWebSite2
        {
            get
            {
                return ResourceManager.GetString("LRWebSite2", resourceCulture);
            }
        }

        internal static string LRWorld
        {
            get
            {
                return ResourceManager.GetString("LRWorld", resourceCulture);
            }
        }

        internal static string MagazineMonth
        {
            get
            {
                return ResourceManager.GetString("MagazineMonth", resourceCulture);
            }
        }

        internal static string MailToAddress
        {
            get
            {
                return ResourceManager.GetString("MailToAddress", resourceCulture);
            }
        }

        internal static string MOREINFO
        {
            get
            {
                return ResourceManager.GetString("MOREINFO", resourceCulture);
            }
        }

        internal static string MOVETOWISHLIST
        {
            get
            {
                return ResourceManager.GetString("MOVETOWISHLIST", resourceCulture);
            }
        }

        internal static string MyAccount
        {
            get
            {
                return ResourceManager.GetString("MyAccount", resourceCulture);
            }
        }

        internal static string MyProfile
        {
            get
            {
                return ResourceManager.GetString("MyProfile", resourceCulture);
            }
        }

        internal static string MyWishlist
        {
            get
            {
                return ResourceManager.GetString("MyWishlist", resourceCulture);
            }
        }

        internal static string Name
        {
            get
            {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        internal static string NameRequired
        {
            get
            {
                return ResourceManager.GetString("NameRequired", resourceCulture);
            }
        }

        internal static string NewAddress
        {
            get
            {
                return ResourceManager.GetString("NewAddress", resourceCulture);
            }
        }

        internal static string NEXT
        {
            get
            {
                return ResourceManager.GetString("NEXT", resourceCulture);
            }
        }

        internal static string Notifications
        {
            get
            {
                return ResourceManager.GetString("Notifications", resourceCulture);
            }
        }

        internal static string OfferExpires
        {
            get
            {
                return ResourceManager.GetString("OfferExpires", resourceCulture);
            }
        }

        internal static string OK
        {
            get
            {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }

        internal static string or
        {
            get
            {
                return ResourceManager.GetString("or", resourceCulture);
            }
        }

        internal static string PartnerCode
        {
            get
            {
                return ResourceManager.GetString("PartnerCode", resourceCulture);
            }
        }

        internal static string PartnerCodePH
        {
            get
            {
                return ResourceManager.GetString("PartnerCodePH", resourceCulture);
            }
        }

        internal static string PartnerRole
        {
            get
            {
                return ResourceManager.GetString("PartnerRole", resourceCulture);
            }
        }

        internal static string Password
        {
            get
            {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }

        internal static string PasswordandConfirmpasswordnotmatch
        {
            get
            {
                return ResourceManager.GetString("PasswordandConfirmpasswordnotmatch", resourceCulture);
            }
        }

        internal static string PasswordRequired
        {
            get
            {
                return ResourceManager.GetString("PasswordRequired", resourceCulture);
            }
        }

        internal static string PasswordReset
        {
            get
            {
                return ResourceManager.GetString("PasswordReset", resourceCulture);
            }
        }

        internal static string PasswordResetMessage
        {
            get
            {
                return ResourceManager.GetString("PasswordResetMessage", resourceCulture);
            }
        }

        internal static string Payment
        {
            get
            {
                return ResourceManager.GetString("Payment", resourceCulture);
            }
        }

        internal static string PaymentMessage
        {
            get
            {
                return ResourceManager.GetString("PaymentMessage", resourceCulture);
            }
        }

        internal static string PhoneNumber
        {
            get
            {
                return ResourceManager.GetString("PhoneNumber", resourceCulture);
            }
        }

        internal static string PhoneRequired
        {
            get
            {
                return ResourceManager.GetString("PhoneRequired", resourceCulture);
            }
        }

        internal static string PickupfromLR
        {
            get
            {
                return ResourceManager.GetString("PickupfromLR", resourceCulture);
            }
        }

        internal static string PleaseAcceptTermAndConditions
        {
            get
            {
                return ResourceManager.GetString("PleaseAcceptTermAndConditions", resourceCulture);
            }
        }

        internal static string PleaseAddProducts
        {
            get
            {
                return ResourceManager.GetString("PleaseAddProducts", resourceCulture);
            }
        }

        internal static string PleaseRegisterFirst
        {
            get
            {
                return ResourceManager.GetString("PleaseRegisterFirst", resourceCulture);
            }
        }

        internal static string Pleaseselectanaddress
        {
            get
            {
                return ResourceManager.GetString("Pleaseselectanaddress", resourceCulture);
            }
        }

        internal static string Pleaseselectashippingmethod
        {
            get
            {
                return ResourceManager.GetString("Pleaseselectashippingmethod", resourceCulture);
            }
        }

        internal static string PostalCode
        {
            get
            {
                return ResourceManager.GetString("PostalCode", resourceCulture);
            }
        }

        internal static string PostalCodeRequired
        {
            get
            {
                return ResourceManager.GetString("PostalCodeRequired", resourceCulture);
            }
        }

        internal static string PREVIOUS
        {
            get
            {
                return ResourceManager.GetString("PREVIOUS", resourceCulture);
            }
        }

        internal static string PROCEED
        {
            get
            {
                return ResourceManager.GetString("PROCEED", resourceCulture);
            }
        }

        internal static string PROCEEDORDER
        {
            get
            {
                return ResourceManager.GetString("PROCEEDORDER", resourceCulture);
            }
        }

        internal static string ProductSuccessfullyAddedToCart
        {
            get
            {
                return ResourceManager.GetString("ProductSuccessfullyAddedToCart", resourceCulture);
            }
        }

        internal static string Register
        {
            get
            {
                return ResourceManager.GetString("Register", resourceCulture);
            }
        }

        internal static string RegisterForm
        {
            get
            {
                return ResourceManager.GetString("RegisterForm", resourceCulture);
            }
        }

        internal static string RegisterNow
        {
            get
            {
                return ResourceManager.GetString("RegisterNow", resourceCulture);
            }
        }

        internal static string RegisterRole
        {
            get
            {
                return ResourceManager.GetString("RegisterRole", resourceCulture);
            }
        }

        internal static string RegisterUpperCase
        {
            get
            {
                return ResourceManager.GetString("RegisterUpperCase", resourceCulture);
            }
        }

        internal static string results
        {
            get
            {
                return ResourceManager.GetString("results", resourceCulture);
            }
        }

        internal static string Role
        {
            get
            {
                return ResourceManager.GetString("Role", resourceCulture);
            }
        }

        internal static string RoleRequired
        {
            get
            {
                return ResourceManager.GetString("RoleRequired", resourceCulture);
            }
        }

        internal static string SAVE
        {
            get
            {
                return ResourceManager.GetString("SAVE", resourceCulture);
            }
        }

        internal static string SearchResults
        {
            get
            {
                return ResourceManager.GetString("SearchResults", resourceCulture);
            }
        }

        internal static string SelectLanguage
        {
            get
            {
                return ResourceManager.GetString("SelectLanguage", resourceCulture);
            }
        }

        internal static string SelectYourRole
        {
            get
            {
                return ResourceManager.GetString("SelectYourRole", resourceCulture);
            }
        }

        internal static string Settings
        {
            get
            {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }

        internal static string Shipping
        {
            get
            {
                return ResourceManager.GetString("Shipping", resourceCulture);
            }
        }

        internal static string ShowPricesAs
        {
            get
            {
                return ResourceManager.GetString("ShowPricesAs", resourceCulture);
            }
        }

        internal static string SuccesfulSaved
        {
            get
            {
                return ResourceManager.GetString("SuccesfulSaved", resourceCulture);
            }
        }

        internal static string Surname
        {
            get
            {
                return ResourceManager.GetString("Surname", resourceCulture);
            }
        }

        internal static string SurNameRequired
        {
            get
            {
                return ResourceManager.GetString("SurNameRequired", resourceCulture);
            }
        }

        internal static string Total
        {
            get
            {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }

        internal static string TypeYourAddress
        {
            get
            {
                return ResourceManager.GetString("TypeYourAddress", resourceCulture);
            }
        }

        internal static string TypeYourAreaOrCity
        {
            get
            {
                return ResourceManager.GetString("TypeYourAreaOrCity", resourceCulture);
            }
        }

        internal static string TypeYourCommentsHere
        {
            get
            {
                return ResourceManager.GetString("TypeYourCommentsHere", resourceCulture);
            }
        }

        internal static string TypeYourEmail
        {
            get
            {
                return ResourceManager.GetString("TypeYourEmail", resourceCulture);
            }
        }

        internal static string Typeyourname
        {
            get
            {
                return ResourceManager.GetString("Typeyourname", resourceCulture);
            }
        }

        internal static string TypeYourPassword
        {
            get
            {
                return ResourceManager.GetString("TypeYourPassword", resourceCulture);
            }
        }

        internal static string TypeYourPasswordLogInForm
        {
            get
            {
                return ResourceManager.GetString("TypeYourPasswordLogInForm", resourceCulture);
            }
        }

        internal static string TypeyourPhoneNumber
        {
            get
            {
                return ResourceManager.GetString("TypeyourPhoneNumber", resourceCulture);
            }
        }

        internal static string Typeyourpostalcode
        {
            get
            {
                return ResourceManager.GetString("Typeyourpostalcode", resourceCulture);
            }
        }

        internal static string Typeyourshippingaddress
        {
            get
            {
                return ResourceManager.GetString("Typeyourshippingaddress", resourceCulture);
            }
        }

        internal static string Typeyoursurname
        {
            get
            {
                return ResourceManager.GetString("Typeyoursurname", resourceCulture);
            }
        }

        internal static string UpdateApp
        {
            get
            {
                return ResourceManager.GetString("UpdateApp", resourceCulture);
            }
        }

        internal static string UpdateAppMessage
        {
            get
            {
                return ResourceManager.GetString("UpdateAppMessage", resourceCulture);
            }
        }

        internal static string Warning
        {
            get
            {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }

        internal static string WhishList
        {
            get
            {
                return ResourceManager.GetString("WhishList", resourceCulture);
            }
        }

        internal static string WhishListMessage
        {
            get
            {
                return ResourceManager.GetString("WhishListMessage", resourceCulture);
            }
        }

        internal static string WhishListMessageClub
        {
            get
            {
                return ResourceManager.GetString("WhishListMessageClub", resourceCulture);
            }
        }

        internal static string WhishListMessagePartner
        {
            get
            {
                return ResourceManager.GetString("WhishListMessagePartner", resourceCulture);
            }
        }

        internal static string WhishListMessageRegister
        {
            get
            {
                return ResourceManager.GetString("WhishListMessageRegister", resourceCulture);
            }
        }

        internal static string Yourwishlisthasbeensent
        {
            get
            {
                return ResourceManager.GetString("Yourwishlisthasbeensent", resourceCulture);
            }
        }
    }
}
