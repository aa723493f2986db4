/*
 * Cart and checkout scenarios seed the server's cart or address list and log in. They then follow
 * the flow from the cart tab through shipping, address choice and payment to a completed order.
 * Quantities and removals are checked both on screen and in Cart(), which the tests index by
 * product id. The tab badge is expected to show the sum of all quantities. Some checks read view
 * models or controls directly through Handset.Loop.Invoke.
 */
using DALDELIO.Area.Dashboard.View;
using DALDELIO.Area.WhishList.View;
using DALDELIO.Model.Customer;
using Phone;
using Xunit;

namespace DALDELIO.Tests
{
    public class CartTests : ShopTest
    {
        /// <summary>Logged in with the given products in the server's cart, on the cart tab.</summary>
        void OnCart(params (int Product, int Quantity)[] lines)
        {
            // Lines go into the server before LogIn, so the cart the app loads already holds them;
            // each belongs to customer 1 in store 1.
            foreach (var (product, quantity) in lines)
                Server.ProductToCart(new System.Text.Json.Nodes.JsonObject { ["product_id"] = product, ["quantity"] = quantity, ["customer_id"] = 1, ["store_id"] = 1 });
            LogIn();
            Settle(() => Handset.Tab("Cart"));
            On<WhishListView>();
        }

        [Fact]
        public void TheCartShowsTheServersLinesTotalsMessageAndBadge()
        {
            OnCart((2, 2), (7, 1));
            Assert.True(Shows("Aloe Vera Hand Cream"));
            Assert.True(Shows("Herbal Tea"));
            // The expected totals fit a unit price of 9.50 for product 2: four of it make 38.00 in
            // the next test, and here two of it (19.00) plus one product 7 give 31.90, leaving
            // 12.90 for product 7.
            Assert.True(Shows("31.90 €"));
            Assert.True(Shows("You see registered customer prices"));
            // The badge counts units, not lines: 2 + 1 = 3.
            Assert.Equal("3", Badge("Cart"));
            // The quantity spinner's minimum of 1 keeps a line from being set below one unit
            // there.
            Assert.Equal(1, Handset.Loop.Invoke(() => Handset.Tree(Handset.Screen).OfType<Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown>().First().Minimum));
        }

        [Fact]
        public void ChangingAQuantityAndRemovingLinesFollowTheServer()
        {
            OnCart((2, 1), (7, 1));
            Settle(() => Handset.Adjust(4, "Aloe Vera Hand Cream"));
            Assert.Equal(4, Cart()[2]);
            // After product 2 is raised to 4, the badge is 4 + 1 = 5.
            Assert.Equal("5", Badge("Cart"));
            Settle(() => Handset.Run("RemoveProductCommand", "Herbal Tea"));
            Assert.False(Cart().ContainsKey(7));
            Assert.False(Shows("Herbal Tea"));
            Assert.True(Shows("38.00 €"));
            Settle(() => Handset.Run("RemoveProductCommand", "Aloe Vera Hand Cream"));
            Assert.Empty(Cart());
            // An empty cart shows an empty badge, not 0.
            Assert.Equal("", Badge("Cart"));
        }

        [Fact]
        public void ProceedingGoesToShippingButNotForAGuestOrAnEmptyCart()
        {
            OnCart();
            var mark = Mark();
            Settle(() => Handset.Run("ProceedOrderCommand"));
            Assert.True(Said("PleaseAddProducts", mark));
            On<WhishListView>();

            // Clearing secure storage drops the saved login, so the relaunch starts at the store
            // choice and can join as a guest.
            Xamarin.Essentials.SecureStorage.RemoveAll();
            Launch();
            Handset.Choose("Greece");
            Settle(() => Handset.Run("JoinAsGuestCommand"));
            Settle(() => Handset.Tab("Cart"));
            Settle(() => Handset.Run("ProceedOrderCommand"));
            // The same mark still works here, since Said only needs the message to appear after
            // it.
            Assert.True(Said("PleaseRegisterFirst", mark));
            On<WhishListView>();
        }

        [Fact]
        public void ShippingTakesPickupOrAnAddressAndRefusesNeither()
        {
            OnCart((2, 1));
            Settle(() => Handset.Run("ProceedOrderCommand"));
            On<ShippingView>();
            var mark = Mark();
            Settle(() => Handset.Run("ProceedCommand"));
            // Proceeding with neither pickup nor an address is refused and stays on ShippingView.
            Assert.True(Said("Pleaseselectashippingmethod", mark));
            On<ShippingView>();

            Settle(() => Handset.Tap(Text("PickupfromLR")));
            Settle(() => Handset.Run("ProceedCommand"));
            On<ChoosePaymentView>();
        }

        [Fact]
        public void AddressesAreChosenRemovedAndAddedInThePopup()
        {
            Server.AddAddress(new System.Text.Json.Nodes.JsonObject { ["customer_id"] = 1, ["address"] = "Stadiou 2", ["area"] = "Athens", ["postal_code"] = "10564" });
            OnCart((2, 1));
            Settle(() => Handset.Run("ProceedOrderCommand"));
            Settle(() => Handset.Run("OpenAddressCommand"));
            On<ChooseAddressView>();
            // Removes the seeded address by its comma-joined description, leaving only the address
            // added above on the server.
            Settle(() => Handset.Run("RemoveAddressCommand", "Ermou 10,Athens,10563"));
            Assert.Single(Server.Customers[0]["addresses"].AsArray());
            Assert.False(Shows("Ermou 10,Athens,10563"));
            Settle(() => Handset.Choose("Stadiou 2,Athens,10564"));
            On<ShippingView>();
            // The shipping screen formats the chosen address differently from the list, with
            // address and area separated by a comma and a space.
            Assert.True(Shows("Stadiou 2, Athens"));

            Settle(() => Handset.Run("OpenAddressCommand"));
            Settle(() => Handset.Choose(Text("AddNewAddresses")));
            On<AddNewAddressView>();
            Handset.Type("Address", "Kifisias 7");
            Handset.Type("Area / City", "Marousi");
            Handset.Type("Postal code", "15123");
            Settle(() => Handset.Run("AddAddressCommand"));
            On<ShippingView>();
            Assert.True(Shows("Kifisias 7, Marousi"));
            // The new address is stored with the customer's first name filled in, though the form
            // never asked for it.
            Assert.Contains(Server.Customers[0]["addresses"].AsArray(), a => (string)a["address"] == "Kifisias 7" && (string)a["first_name"] == "Maria");
        }

        [Fact]
        public void AnAddressListsItsAreaThenPostalCodeAndOnlyTheLastKeepsNoDelete()
        {
            var item = new AddressListItem(new AddressDto { Address = "Main St", Area = "North", PostalCode = "123" });
            // The description joins address, area and postal code with bare commas.
            Assert.Equal("Main St,North,123", item.AddressDescription);

            OnCart((2, 1));
            // Added after login, yet the popup must still list it as a second item.
            Server.AddAddress(new System.Text.Json.Nodes.JsonObject { ["customer_id"] = 1, ["address"] = "Stadiou 2", ["area"] = "Athens", ["postal_code"] = "10564" });
            Settle(() => Handset.Run("ProceedOrderCommand"));
            Settle(() => Handset.Run("OpenAddressCommand"));
            var items = Handset.Loop.Invoke(() => ((DALDELIO.Area.WhishList.ViewModel.ChooseAddressViewModel)Handset.Screen.BindingContext).Address.ToList());
            Assert.True(items[0].ShowDeleteBtn);
            // The first address has a delete button and the second does not.
            Assert.False(items[1].ShowDeleteBtn);
        }

        [Fact]
        public void CompletingTurnsTheCartIntoAnOrderAndReturnsToTheDashboard()
        {
            OnCart((2, 2));
            // The comment is typed on the cart screen before checkout and must end up in the
            // order's notes.
            Settle(() => Handset.Type(Text("TypeYourCommentsHere"), "Ring twice"));
            Settle(() => Handset.Run("ProceedOrderCommand"));
            Settle(() => Handset.Run("OpenAddressCommand"));
            Settle(() => Handset.Choose("Ermou 10,Athens,10563"));
            Settle(() => Handset.Run("ProceedCommand"));
            On<ChoosePaymentView>();
            Settle(() => Handset.Choose("Bank transfer"));
            Settle(() => Handset.Run("CompleteCommand"));
            On<CompleteView>();
            var order = Assert.Single(Server.Orders);
            Assert.Equal("Bank transfer", (string)order["payment_method"]);
            Assert.Equal("Ring twice", (string)order["notes"]);
            // Choosing the seeded address sends its id 1 and turns store pickup off.
            Assert.Equal(1, (int)order["shipping_address_id"]);
            Assert.False((bool)order["pickup_in_store"]);
            Assert.Equal(2, (int)order["items"][0]["quantity"]);
            // Completing also empties the server cart and the badge.
            Assert.Empty(Cart());
            Assert.Equal("", Badge("Cart"));
            Settle(() => Handset.Tap(Text("BACKTODASHBOARD")));
            On<DashboardView>();
        }
    }
}
