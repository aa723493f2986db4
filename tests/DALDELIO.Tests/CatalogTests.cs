/*
 * Dashboard and catalog scenarios cover what happens after logging in: the dashboard tiles and
 * snap offers, the forced-update prompt, browsing by category and subcategory, search, product
 * info and adding to the cart. Several tests first edit Server's seeded products, categories or
 * app versions to reach a case. They then read the result on screen, in Cart() keyed by product
 * id, or in the dashboard view model.
 */
using DALDELIO.Area.Catalog.View;
using DALDELIO.Area.Dashboard.View;
using Phone;
using Xunit;

namespace DALDELIO.Tests
{
    public class CatalogTests : ShopTest
    {
        /// <summary>
        /// Sets the flag on a seeded product that decides whether its snap offer appears on the
        /// dashboard; tests call it before the dashboard loads.
        /// </summary>
        void ShowOnDashboard(int productId, bool show) => Server.Products.First(p => (int)p["id"] == productId)["snap_offer_show_on_dashboard"] = show;

        [Fact]
        public void TheDashboardShowsItsTilesAndItsOffers()
        {
            LogIn();
            On<DashboardView>();
            Assert.True(Shows("Summer magazine"));
            Assert.True(Shows("Summer Sun"));
            Assert.True(Shows("Glow Serum"));
            // Loading the dashboard leaves a Category entry in the device preferences.
            Assert.NotNull(Xamarin.Essentials.Preferences.Get("Category", null));
        }

        [Fact]
        public void TheDashboardShowsOneOfferOrNone()
        {
            // With product 4 hidden, one offer remains, so the view model switches to its
            // single-offer layout.
            ShowOnDashboard(4, false);
            LogIn();
            Assert.True(Shows("Summer Sun"));
            Assert.False(Shows("Glow Serum"));
            var one = Handset.Loop.Invoke(() => ((DALDELIO.Area.Dashboard.ViewModel.DashboardViewModel)Handset.Screen.BindingContext).ShowOneSnapOffers);
            Assert.True(one);

            // Hiding product 3 as well leaves no offer; after Launch reloads the dashboard, the
            // empty-offer flag is expected.
            ShowOnDashboard(3, false);
            Launch();
            Assert.False(Shows("Summer Sun"));
            Assert.True(Handset.Loop.Invoke(() => ((DALDELIO.Area.Dashboard.ViewModel.DashboardViewModel)Handset.Screen.BindingContext).ShowEmptySnapOffers));
        }

        [Fact]
        public void AnOlderAppIsAskedToUpdateAndAcceptingOpensTheStore()
        {
            // Reporting 2.0 as the current Android version makes the installed app the older one.
            Server.AppVersions["ANDROID_Version"] = "2.0";
            // The store-opened count is taken first, so only an opening that follows this login is
            // counted.
            var opened = Handset.StoreOpened.Count;
            LogIn();
            // A store opening is awaited, then the localized update message must be among the
            // shown alerts.
            Assert.True(Handset.WaitUntil(() => Handset.StoreOpened.Count > opened));
            Assert.Contains(Text("UpdateAppMessage"), Handset.Alerts);
        }

        [Fact]
        public void TheCatalogListsTheProductsOfTheChosenSubcategory()
        {
            LogIn();
            Settle(() => Handset.Run("GotoCatalogCommand"));
            On<CatalogView>();
            Assert.True(Shows("Aloe Vera Drinking Gel"));
            Settle(() => Handset.Choose("Face and Sun"));
            Assert.True(Shows("Sun Lotion SPF 50"));
            // Choosing a subcategory replaces the listed products rather than adding to them.
            Assert.False(Shows("Aloe Vera Drinking Gel"));
        }

        [Fact]
        public void AFirstCategoryWithoutSubcategoriesListsItsOwnProducts()
        {
            // The first category loses its subcategories and the first seeded product is put in
            // category 1, so the catalog must list that category's own products.
            Server.Data["categories"][0]["sub_categories"] = null;
            Server.Products[0]["category_ids"] = new System.Text.Json.Nodes.JsonArray(1);
            LogIn();
            Settle(() => Handset.Run("GotoCatalogCommand"));
            On<CatalogView>();
            Assert.True(Shows("Aloe Vera Drinking Gel"));
            // Only products carrying the category's own id are listed.
            Assert.False(Shows("Aloe Vera Hand Cream"));
        }

        [Fact]
        public void ChoosingAnotherCategoryListsItsOwnFirstSubcategory()
        {
            LogIn();
            Settle(() => Handset.Run("GotoCatalogCommand"));
            Settle(() => Handset.Choose("Nutrition"));
            Assert.True(Shows("Protein Shake Vanilla"));
            Assert.False(Shows("Aloe Vera Drinking Gel"));
        }

        [Fact]
        public void SearchListsMatchesFromThreeLettersOn()
        {
            LogIn();
            Settle(() => Handset.Run("GotoCatalogCommand"));
            Settle(() => Handset.Run("SearchProductCommand"));
            On<SearchProdutsView>();
            // Two letters do not bring up matches; the third letter does.
            Settle(() => Handset.Type("I am searching for...", "al"));
            Assert.False(Shows("Aloe Vera Hand Cream"));
            Settle(() => Handset.Type("I am searching for...", "alo"));
            Assert.True(Shows("Aloe Vera Hand Cream"));
            Assert.True(Shows("Aloe Vera Drinking Gel"));
            Assert.False(Shows("Herbal Tea"));
        }

        [Fact]
        public void ProductInfoOpensOnTheProductAndCloses()
        {
            LogIn();
            Settle(() => Handset.Run("GotoCatalogCommand"));
            Settle(() => Handset.Run("ProductInfoCommand", "Aloe Vera Hand Cream"));
            On<ProductInfoView>();
            Assert.True(Shows("Aloe Vera Hand Cream"));
            Settle(Handset.Close);
            On<CatalogView>();
        }

        [Fact]
        public void AddingFromACardAndChangingItsQuantityReachTheServerAndTheBadge()
        {
            LogIn();
            Settle(() => Handset.Run("GotoCatalogCommand"));
            Settle(() => Handset.Tap("ADD TO CART", "Aloe Vera Hand Cream"));
            // Adding from the card puts 1 of product 2 in the cart, and adjusting to 3 sets the
            // quantity rather than adding to it.
            Assert.Equal(1, Cart()[2]);
            Assert.Equal("1", Badge("Cart"));
            Settle(() => Handset.Adjust(3, "Aloe Vera Hand Cream"));
            Assert.Equal(3, Cart()[2]);
            Assert.Equal("3", Badge("Cart"));
        }

        [Fact]
        public void ASnapOfferOpensOnItselfAndTheRotatorMovesToAnother()
        {
            LogIn();
            // The screen opens on the tapped offer; choosing another moves the rotator, and that
            // offer's product 3 is what ADD TO CART adds.
            Settle(() => Handset.Run("GotoSnapOffersCommand", "Glow Serum"));
            On<SnapOffersView>();
            Assert.True(Shows("Face Serum"));
            Settle(() => Handset.Choose("Summer Sun"));
            Assert.True(Shows("Sun Lotion SPF 50"));
            Settle(() => Handset.Tap("ADD TO CART"));
            Assert.Equal(1, Cart()[3]);
            Settle(() => Handset.Adjust(2));
            Assert.Equal(2, Cart()[3]);
        }

        [Fact]
        public void TheABOTileListsTheABOCategory()
        {
            LogIn();
            Settle(() => Handset.Run("GotoABOCommand"));
            On<ABOView>();
            Assert.True(Shows("ABO Starter Set"));
            Assert.True(Shows("ABO Nutrition Set"));
            Assert.False(Shows("Herbal Tea"));
        }
    }
}
