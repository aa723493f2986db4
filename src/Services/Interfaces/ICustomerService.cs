/*
 * Declares asynchronous customer operations: lookup, registration, update, removal and password
 * recovery by email, plus adding, listing and removing addresses tied to a customer id.
 */
using DALDELIO.Model.Customer;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DALDELIO.Services.Interfaces
{
    public interface ICustomerService
    {
        Task<CustomerDto> GetCustomer(int customerId);
         Task<RegisterCustomerOutputDto> Register(RegisterCustomerDto customer);
        Task Update(UpdateCustomerDto customer);
        Task<AddressDto> AddAddresses(AddressDto address);
        Task<List<AddressDto>> GetAddresses(int customerId);
        Task<CustomerDto> PasswordRecovery(string email);
        /// <summary>
        /// Both the address id and the customer id are required.
        /// </summary>
        Task RemoveAddresses(int id, int customerId);
        Task RemoveCustomer(int customerId);
    }
}
