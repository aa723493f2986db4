/*
 * Wraps the backend's customer endpoints through HttpClientProxy. Each method builds a path, puts
 * ids in the query string or a DTO in the POST body, and returns the deserialized response or
 * nothing. Profile reads and updates, registration, address changes, password recovery and account
 * deletion are independent calls, and no state is kept between them.
 */
using DALDELIO.Infrastructure;
using DALDELIO.Model.Customer;
using DALDELIO.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace DALDELIO.Services
{
    public class CustomerService : HttpClientProxy, ICustomerService
    {
        public CustomerService(HttpClient httpClient) : base(httpClient)
        {
        }

        public async Task<CustomerDto> GetCustomer(int customerId)
        {
            return await GetAsync<CustomerDto>(
                $"api/customers/getcustomer?customerId={customerId}")
                .ConfigureAwait(false);
        }
        public async Task<RegisterCustomerOutputDto> Register(RegisterCustomerDto customer)
        {
            return await PostAsync<RegisterCustomerOutputDto, RegisterCustomerDto>
                ("/api/customers/register",
                customer, true)
                .ConfigureAwait(false);
        }

        public async Task Update(UpdateCustomerDto customer)
        {
            // Posts the DTO and reads no result.
            await PostAsync<UpdateCustomerDto>
                ("/api/customers/update",
                customer)
                .ConfigureAwait(false);
        }

        public async Task<AddressDto> AddAddresses(AddressDto address)
        {
            return await PostAsync<AddressDto, AddressDto>
                ("/api/customers/addaddress",
                address)
                .ConfigureAwait(false);
        }

        public async Task<List<AddressDto>> GetAddresses(int customerId)
        {
            return await GetAsync<List<AddressDto>>(
                $"api/customers/getaddresses?customerId={customerId}")
                .ConfigureAwait(false);
        }

        public async Task<CustomerDto> PasswordRecovery(string email)
        {
            return await GetAsync<CustomerDto>(
                $"/api/customers/passwordrecovery?email={Uri.EscapeDataString(email ?? string.Empty)}")
                .ConfigureAwait(false);
        }

        public async Task RemoveAddresses(int id, int customerId)
        {
            // Both ids travel in the query string and the POST body is null.
            await PostAsync<object>(
                $"/api/customers/deleteaddressbycustomer?addressId={id}&customerId={customerId}", null)
                .ConfigureAwait(false);
        }

        public async Task RemoveCustomer(int customerId)
        {
            // Deletion is done with a GET, and the response is read as object and then discarded.
            await GetAsync<object>(
                $"/api/customers/deletecustomer?customerId={customerId}")
                .ConfigureAwait(false);
        }


    }
}
