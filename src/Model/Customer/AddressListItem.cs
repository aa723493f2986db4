using DALDELIO.Extensions;

namespace DALDELIO.Model.Customer
{
  /// <summary>
  /// Wraps a copy of the address, so later edits to the source dto do not show here.
  /// </summary>
  public  class AddressListItem
    {
        public AddressDto AddressDto;

        public AddressListItem(AddressDto addressDto)
        {
            this.AddressDto = new AddressDto();
            // Throws if addressDto is null.
            addressDto.CopyProperties(this.AddressDto);
        }

        /// <summary>
        /// gets the address description
        /// </summary>
        public string AddressDescription
        {
            get
            {
                // The area, then the postal code, each when present: "Main St" with Area "North"
                // and postal code "123" gives "Main St,North,123".
                return this.AddressDto.Address + (string.IsNullOrEmpty(this.AddressDto.Area) ? "" : "," +
                       this.AddressDto.Area) + (string.IsNullOrEmpty(this.AddressDto.PostalCode) ? "" : "," +
                       this.AddressDto.PostalCode);

            }
        }

        /// <summary>
        /// gets the address Id
        /// </summary>
        public int AddressId => this.AddressDto.AddressId;

        /// <summary>
        /// and option to get the visiblity setting for the delete button
        /// </summary>
        public bool ShowDeleteBtn => AddressId > 0 && !IsLastOne;

        /// <summary>
        /// Set by the list owner; while true the delete button stays hidden, so the last address
        /// cannot be deleted.
        /// </summary>
        public bool IsLastOne { get; set; }
    }
}
