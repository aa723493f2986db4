using DALDELIO.Extensions;
using DALDELIO.Model.Store;
using DALDELIO.Model.Token;
using DALDELIO.Services.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;


namespace DALDELIO.Services
{
    public class UserService : IUserService
    {
        AccountToken _accountToken { get; set; }

        /// <summary>
        /// The account is read from storage once, here. Later changes reach this instance only
        /// through SetAccountToken and LogOut.
        /// </summary>
        public UserService()
        {
            _accountToken = SecureStorageExtension.GetAccount();
        }

        public bool IsGuest => _accountToken.IsGuest;
        /// <summary>
        /// CustomerId is the only member that returns a value (0) when no account is held, as after
        /// a logout. IsGuest, IsAdmin and LoginDate need a stored account, and LoginDate also needs
        /// it to be set.
        /// </summary>
        public int CustomerId 
        {
            get
            {
                if (_accountToken == null)
                    return 0;
                return _accountToken.CustomerId;
            }
        }
        public bool IsAdmin => _accountToken.IsAdmin;
        public DateTime LoginDate => (DateTime)_accountToken.LoginDate;

        public async Task SetAccountToken(AccountToken accountToken)
        {
            await SecureStorageExtension.SetAccount(accountToken);
            _accountToken = accountToken;
        }

        /// <summary>
        /// store_payments must not be null, because ToList is called on it.
        /// </summary>
        public async Task SetStore(StoreInfoDto storeInfo)
        {
            await SecureStorageExtension.SetStore(storeInfo.id);
            PreferencesExtension.SetLocalizeStrings(storeInfo.store_string_resources);
            PreferencesExtension.SetStorePayments(storeInfo.store_payments.ToList());

        }

        /// <summary>
        /// Clears the stored account and the one cached in this instance.
        /// </summary>
        public async Task LogOut()
        {
            await SecureStorageExtension.RemoveAccount();
            _accountToken = null;
        }
    }
}
