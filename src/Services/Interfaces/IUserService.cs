/*
 * Declares the current user's state, namely guest and admin flags, customer id and login date,
 * along with async methods to set the store and account token and to log out.
 */
using DALDELIO.Model.Store;
using DALDELIO.Model.Token;
using System;
using System.Threading.Tasks;

namespace DALDELIO.Services.Interfaces
{
    public interface IUserService
    {
        public bool IsGuest { get; }
        public bool IsAdmin { get; }
        public int CustomerId { get; }

        public DateTime LoginDate { get; }

        Task SetStore(StoreInfoDto storeInfo);
        Task SetAccountToken(AccountToken accountToken);

        Task LogOut();

    }
}
