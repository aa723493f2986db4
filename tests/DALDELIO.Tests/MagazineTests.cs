/*
 * Magazine scenarios: a customer opens today's magazine from the dashboard, while an admin first
 * picks from a list that also holds a products-only magazine. Tests edit the first seeded
 * magazine's pages through Pages before opening it. They then check page counting and wrapping,
 * the component types a page builds, the grid row given to the title, and how page products reach
 * the cart.
 */
using DALDELIO.Area.Catalog.View;
using DALDELIO.Area.Dashboard.View;
using DALDELIO.Area.Magazine.Templates.TemplateComponents;
using DALDELIO.Area.Magazine.View;
using System.Text.Json.Nodes;
using Phone;
using Xunit;

namespace DALDELIO.Tests
{
    public class MagazineTests : ShopTest
    {
        void OpenMagazine()
        {
            LogIn();
            Settle(() => Handset.Run("GotoLrWorldCommand"));
            On<MagazineView>();
        }

        [Fact]
        public void ACustomerGetsTheMagazineOfToday()
        {
            OpenMagazine();
            Assert.True(Shows("Summer magazine"));
        }

        [Fact]
        public void AnAdminChoosesTheMagazineAndAProductsOnlyOneListsProducts()
        {
            LogIn("admin@shop.example", "admin123");
            Settle(() => Handset.Run("GotoLrWorldCommand"));
            // An admin gets the chooser; closing it returns to the dashboard without opening a
            // magazine.
            On<ChooseMagazineView>();
            Settle(Handset.Close);
            On<DashboardView>();

            Settle(() => Handset.Run("GotoLrWorldCommand"));
            Settle(() => Handset.Choose(Text("LRWorld")));
            On<MagazineView>();
            Assert.True(Shows("1/3"));
            Assert.True(Shows("ENJOY THE SUMMER"));
            Settle(Handset.Back);
            On<DashboardView>();

            Settle(() => Handset.Run("GotoLrWorldCommand"));
            Settle(() => Handset.Choose("Nutrition offers"));
            On<MagazineProductsView>();
        }

        /// <summary>
        /// The pages of the first seeded magazine; changes made here before OpenMagazine are what
        /// the app then shows.
        /// </summary>
        JsonArray Pages => (JsonArray)Server.Data["magazines"][0]["pages"];

        [Fact]
        public void APageBuildsEveryComponentAndCountsPages()
        {
            // A hidden component with the lowest id comes last by position: rows follow positions.
            ((JsonArray)Pages[0]["page_templates"][0]["components"]).Add(new JsonObject { ["id"] = 0, ["component_id"] = 2, ["product_id"] = 0, ["position"] = 9 });
            OpenMagazine();
            Assert.True(Shows("1/3"));
            Assert.True(Shows("ENJOY THE SUMMER"));
            Assert.True(Shows("Sun care is skin care"));
            // Every element type in the screen's tree is collected so the loop below can check
            // that each component kind is present.
            var kinds = Handset.Loop.Invoke(() => Handset.Tree(Handset.Screen).Select(e => e.GetType()).ToList());
            foreach (var kind in new[] { typeof(TitleComponent), typeof(SimpleImageComponent), typeof(TextLines2Component), typeof(SimpleTextComponents), typeof(TextBracketsComponent), typeof(ProductComponent) })
                Assert.Contains(kind, kinds);
            var titleRow = Handset.Loop.Invoke(() =>
            {
                var title = Handset.Tree(Handset.Screen).OfType<TitleComponent>().First();
                // Reads the height of the grid row the title sits in, expected to be 88.
                return ((Xamarin.Forms.Grid)title.Parent).RowDefinitions[Xamarin.Forms.Grid.GetRow(title)].Height.Value;
            });
            Assert.Equal(88, titleRow);
        }

        [Fact]
        public void AMagazineWhosePagesHoldNothingShowsOnePage()
        {
            // Every page loses all its templates; the counter must still show one page rather than
            // zero.
            foreach (var page in Pages)
                page["page_templates"] = new JsonArray();
            OpenMagazine();
            Assert.True(Shows("1/1"));
        }

        [Fact]
        public void PagingMovesOnePageAndWrapsAtBothEnds()
        {
            OpenMagazine();
            // Paging over three pages: 1 to 2, then two more nexts reach 3 and wrap to 1, and
            // previous from 1 wraps to 3.
            Settle(() => Handset.Run("MagazineNextCommand"));
            Assert.True(Shows("2/3"));
            Assert.True(Shows("ALOE VERA"));
            Settle(() => Handset.Run("MagazineNextCommand"));
            Settle(() => Handset.Run("MagazineNextCommand"));
            Assert.True(Shows("1/3"));
            Settle(() => Handset.Run("MagazinePreviousCommand"));
            Assert.True(Shows("3/3"));
            Assert.True(Shows("A QUIET EVENING"));
        }

        [Fact]
        public void AProductOnAPageOpensItsInfoAndGoesToTheCart()
        {
            OpenMagazine();
            // Opens the page product's info, which is closed again before adding to the cart.
            Settle(() => Handset.Tap("infoProduct"));
            On<ProductInfoView>();
            Settle(Handset.Close);

            Settle(() => Handset.Tap("ADD TO CART"));
            // The page's product is product 3; one unit is added, then adjusting sets it to 2.
            Assert.Equal(1, Cart()[3]);
            Assert.Equal("1", Badge("Cart"));
            Settle(() => Handset.Adjust(2));
            Assert.Equal(2, Cart()[3]);
        }

        [Fact]
        public void AProductAlreadyInTheCartShowsWithoutSendingAnything()
        {
            Server.ProductToCart(new JsonObject { ["product_id"] = 3, ["quantity"] = 2, ["customer_id"] = 1, ["store_id"] = 1 });
            LogIn();
            // After login the server quantity is set directly to 5. It must still be 5 afterwards,
            // so opening the magazine sent no cart change, and the page hides ADD TO CART for a
            // product already in the cart.
            Server.Carts[(1, 1)][3] = 5;
            Settle(() => Handset.Run("GotoLrWorldCommand"));
            On<MagazineView>();
            Assert.False(Shows("ADD TO CART"));
            Assert.Equal(5, Cart()[3]);
        }

        [Fact]
        public void AProductsOnlyMagazineListsItsAvailableProductsAndSearchesFromThreeLetters()
        {
            LogIn("admin@shop.example", "admin123");
            Settle(() => Handset.Run("GotoLrWorldCommand"));
            Settle(() => Handset.Choose("Nutrition offers"));
            On<MagazineProductsView>();
            var names = Handset.Loop.Invoke(() => ((DALDELIO.Area.Magazine.ViewModel.MagazineProductsViewModel)Handset.Screen.BindingContext).Items.Select(i => i.Name).ToList());
            // Only available products are listed, in this order.
            Assert.Equal(new[] { "Protein Shake Vanilla", "Herbal Tea", "Fiber Boost" }, names);

            // Two letters leave the list unfiltered; three letters narrow it to Herbal Tea.
            Settle(() => Handset.Type(Text("IAmSearchingFor"), "te"));
            Assert.True(Shows("Fiber Boost"));
            Settle(() => Handset.Type(Text("IAmSearchingFor"), "tea"));
            Assert.True(Shows("Herbal Tea"));
            Assert.False(Shows("Fiber Boost"));
            Settle(() => Handset.Tap("ADD TO CART", "Herbal Tea"));
            // Herbal Tea is product 7, as in the cart tests; this session's cart is read with
            // Cart(2).
            Assert.Equal(1, Cart(2)[7]);
        }
    }
}
