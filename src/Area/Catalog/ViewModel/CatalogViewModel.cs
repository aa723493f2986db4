/*
 * Drives a catalog page with two levels of category tabs and a paged product list. Categories of
 * type "Normal" come from preferences. Selecting a category rebuilds its subcategory tabs and
 * picks the first one. The selected subcategory, or the category itself when it has none, decides
 * which products GetItems fetches from the catalog service. PageIndex goes back to 0 on each new
 * selection and is advanced by LoadMore, whose pages are appended to Items instead of replacing
 * them. SelectedCategories and SelectedSubCategories hold CatalogCategoryItem objects and are cast
 * to that type wherever they are read.
 */
using DALDELIO.Controls;
using DALDELIO.Extensions;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Model.Catalog;
using MvvmHelpers;
using MvvmHelpers.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DALDELIO.Area.Catalog.ViewModel
{
    public class CatalogViewModel : BasePageViewModel
    {
        /// <summary>
        /// Copy of the "Normal" categories, including their subcategories, refreshed from
        /// preferences on each reload.
        /// </summary>
        private List<CategoryDto> ProductCategories { get; set; }

        public ICommand SearchProductCommand { get; private set; }
        public ICommand CategoriesSelectionChangedCommand { get; private set; }
        public ICommand SubCategoriesSelectionChangedCommand { get; private set; }
        public ICommand ProductInfoCommand { get; private set; }
        public ICommand MoveToWishListCommand { get; private set; }
        public ICommand QuantityChangeCommand { get; private set; }
        public ICommand LoadMoreCommand { get; private set; }

        private ObservableRangeCollection<CatalogCategoryItem> _listcategories;
        public ObservableRangeCollection<CatalogCategoryItem> ListCategories
        {
            get => _listcategories;
            set => SetProperty(ref _listcategories, value);
        }

        /// <summary>
        /// Typed as object for binding, but every read casts it to CatalogCategoryItem. It outlives
        /// reloads and is used to select the same category id again.
        /// </summary>
        private object _selectedCategories;
        public object SelectedCategories
        {
            get => _selectedCategories;
            set => SetProperty(ref _selectedCategories, value);
        }

        private object _selectedSubCategories;
        public object SelectedSubCategories
        {
            get => _selectedSubCategories;
            set => SetProperty(ref _selectedSubCategories, value);
        }


        private ObservableRangeCollection<CatalogCategoryItem> _listSubCategories;
        public ObservableRangeCollection<CatalogCategoryItem> ListSubCategories
        {
            get => _listSubCategories;
            set => SetProperty(ref _listSubCategories, value);
        }

        private ObservableRangeCollection<ProductModel> _items;
        public ObservableRangeCollection<ProductModel> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        private string _searchText;
        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }

        /// <summary>
        /// Page number sent to the product search. It starts at 0 for each new selection and grows
        /// by one with each LoadMore.
        /// </summary>
        private int _pageIndex;
        public int PageIndex
        {
            get => _pageIndex;
            set => SetProperty(ref _pageIndex, value);
        }

        public CatalogViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {

            CategoriesSelectionChangedCommand = new AsyncCommand(CategoriesSelectionChanged);
            SubCategoriesSelectionChangedCommand = new AsyncCommand(SubCategoriesSelectionChanged);
            ProductInfoCommand = new AsyncCommand<int>(OpenProductInfo);
            MoveToWishListCommand = new AsyncCommand<int>(MoveProductToWishList);
            QuantityChangeCommand = new AsyncCommand<int>(QuantityChange);
            SearchProductCommand = new AsyncCommand(SearchProduct);
            LoadMoreCommand = new AsyncCommand(LoadMore);
            Items = new ObservableRangeCollection<ProductModel>();
            ListCategories = new ObservableRangeCollection<CatalogCategoryItem>();
            ListSubCategories = new ObservableRangeCollection<CatalogCategoryItem>();

        }

        public override async Task OnPageAppearing()
        {
            // Everything below runs only while the section-change flag is unset; otherwise the
            // existing tabs and products stay.
            if (!PreferencesExtension.GetIsSectionChange())
            {
                PreferencesExtension.SetIsSectionChange(false);
                PageIndex = 0;
                // Only categories whose type string is exactly "Normal" are shown.
                ProductCategories = PreferencesExtension.GetCategories().Where(w => w.CategoryType == "Normal").ToList();
                if (ProductCategories != null && ProductCategories.Count > 0)
                {
                    ListCategories.Clear();
                    ListSubCategories.Clear();
                    Items.Clear();
                    foreach (var item in ProductCategories)
                    {
                        // Each reload builds new items, so the selection is carried over by
                        // category id. Example: with ids 3, 7 and 9 and 7 selected before, the new
                        // item 7 is marked and stored. With nothing selected, 3 is taken, and 7
                        // and 9 are then compared against 3.
                        var categoryItem = new CatalogCategoryItem(item);
                        // The first category is auto-selected only when nothing is selected yet,
                        // so an earlier selection survives a reload on its rebuilt item.
                        if (SelectedCategories == null || ((CatalogCategoryItem)SelectedCategories).CategoryModel.Id == item.Id)
                        {
                            categoryItem.IsSelected = true;
                            SelectedCategories = categoryItem;
                        }

                        ListCategories.Add(categoryItem);
                    }

                    // Despite the name, this is the selected category, which is the first one only
                    // when nothing was selected before.
                    CategoryDto firstCategory = ((CatalogCategoryItem)SelectedCategories).CategoryModel;
                    if (firstCategory.SubCategories != null && firstCategory.SubCategories.Any())
                    {
                        foreach (var item in firstCategory.SubCategories)
                        {
                            var categoryItem = new CatalogCategoryItem(item);
                            categoryItem.IsSubcategory = true;
                            // Subcategories use the same id matching, so a reload keeps the
                            // earlier subcategory when it is still listed.
                            if (SelectedSubCategories == null || ((CatalogCategoryItem)SelectedSubCategories).CategoryModel.Id == item.Id)
                            {
                                categoryItem.IsSelected = true;
                                SelectedSubCategories = categoryItem;
                            }
                            ListSubCategories.Add(categoryItem);
                        }
                        // SubCategoryChange resets PageIndex and loads the first page for the
                        // selected subcategory.
                        await SubCategoryChange().ConfigureAwait(false);

                    }
                    else
                    {
                        // A category without subcategories lists its own products.
                        await GetItems(firstCategory.Id).ConfigureAwait(false);
                    }
                }
                
            }
            await base.OnPageAppearing().ConfigureAwait(false);
        }

        public async Task CategoriesSelectionChanged()
        {
            if (SelectedCategories == null)
                return;

            // The subcategory tabs, their selection and the product rows are all cleared before
            // the new category is filled in.
            var category = ((CatalogCategoryItem)SelectedCategories).CategoryModel;
            ListSubCategories.Clear();
            SelectedSubCategories = null;
            // Rows are removed from the end one at a time, so the indices of rows not yet visited
            // don't shift.
            for (int i = Items.Count - 1; i >= 0; i--)
            {
                Items.Remove(Items[i]);
                
            }
            if (category.SubCategories != null && category.SubCategories.Any())
            {
                
                foreach (var item in category.SubCategories)
                {
                    var categoryItem = new CatalogCategoryItem(item);
                    categoryItem.IsSubcategory = true;
                    // SelectedSubCategories is cleared when the category changes, so the first
                    // subcategory of the new category is selected.
                    if (SelectedSubCategories == null)
                    {
                        categoryItem.IsSelected = true;
                        SelectedSubCategories = categoryItem;
                    }

                    ListSubCategories.Add(categoryItem);
                }

                await SubCategoryChange().ConfigureAwait(false);

            }
            else
            {
                
                // Without subcategories, the category itself is loaded from page 0.
                PageIndex = 0;
                await GetItems(category.Id);
                
            }
        }
        public async Task SubCategoriesSelectionChanged()
        {
            if (SelectedSubCategories == null)
                return;

            await SubCategoryChange().ConfigureAwait(false);

        }

        /// <summary>
        /// Does nothing unless a category is selected, it has subcategories and one of them is
        /// selected. A category without subcategories is loaded by the callers instead.
        /// </summary>
        private async Task SubCategoryChange()
        {

            if (SelectedCategories == null)
                return;
            var categorySelected = ((CatalogCategoryItem)SelectedCategories);
            if (categorySelected.CategoryModel.SubCategories != null && categorySelected.CategoryModel.SubCategories.Any())
            {


                if (SelectedSubCategories == null)
                    return;

                var item = ((CatalogCategoryItem)SelectedSubCategories).CategoryModel;

                PageIndex = 0;
                // A subcategory with a negative id loads the products of its parent category; for
                // example, id -1 under category 12 calls GetItems(12).
                if (item.Id < 0)
                {
                    await GetItems(categorySelected.CategoryModel.Id).ConfigureAwait(false);
                }
                else
                {
                    await GetItems(item.Id).ConfigureAwait(false);
                }


            }
        }

        /// <summary>
        /// With clearList true, Items is replaced by a new collection before adding; with false,
        /// rows are appended, as LoadMore does. A null result leaves Items untouched. No page size
        /// is set in this search.
        /// </summary>
        async Task GetItems(int categoryId, bool clearList = true)
        {
            var callItems = await this.CallAsync(() => UnityOfServices.CatalogService.SearchProducts(new ProductParametersDto() { StoreId = StoreId,
                CategoryId = categoryId, 
                PageIndex = this.PageIndex, 
                CustomerId = User.CustomerId}, User.IsAdmin)).ConfigureAwait(false);

            if (callItems!=null)
            {
                // The earlier await uses ConfigureAwait(false), so replacing and filling the bound
                // collection is sent to the main thread. The wish list is read here so each row
                // reflects it at load time.
                await Device.InvokeOnMainThreadAsync(() =>
                {
                    if (clearList)
                        Items = new ObservableRangeCollection<ProductModel>();

                    var wishListCart = PreferencesExtension.GetWishList();
   
                    foreach (var product in callItems)
                    {
                        Items.Add(new ProductModel(product, wishListCart));
                    }
                });
            }
        }
        async Task ChangeSegmentStyle(CategorySfSegmentItem sfSegmentItem, bool selected, bool forSubCategories = false)
        {
            // Selected tabs are larger and bold: 17 against 13 for categories, or 12 against 11
            // for subcategories, which overrides the first size. Subcategory text takes the
            // BaseFontColor resource, and category text is white.
            sfSegmentItem.FontSize = selected ? 17 : 13;
            if (forSubCategories)
            {
                sfSegmentItem.FontSize = selected ? 12 : 11;
            }

            sfSegmentItem.FontFamily = selected ? "UbuntuBoldFontFamily" : "UbuntuRegularFontFamily";
            sfSegmentItem.FontColor = forSubCategories ? Application.Current.Resources.TryGetColor("BaseFontColor") : Color.White;
        }
        async Task OpenProductInfo(int id)
        {
            ProductModel product = Items.FirstOrDefault(f => f.Id == id);

            await NavigationService.NavigateToPopupAsync<ProductInfoViewModel>(product, false).ConfigureAwait(false);
            
        }
        async Task MoveProductToWishList(int id)
        {
            var cartOutput = await BaseMoveProductToWishList(id);
   
            var product = Items.FirstOrDefault(f => f.Id == id);
            // If the id is not in Items, only the wish-list move happens; a failed move keeps the
            // quantity.
            if (product != null && cartOutput != null)
            {
                product.Quantity = 1;
                
            }
        }
        private async Task QuantityChange(int id)
        {
            // An id that is not listed is ignored; otherwise the row's current quantity is
            // forwarded.
            var itemSelected = Items.FirstOrDefault(f => f.Id == id);
            if (itemSelected != null)
            {
                await BaseChangeQuantity(id, itemSelected.Quantity);

            }
        }
        async Task SearchProduct()
        {


            await NavigationService.NavigateToAsync<SearchProdutsViewModel>().ConfigureAwait(false);

        }

        async Task LoadMore()
        {
            // PageIndex is advanced before the checks, so it grows even when nothing is selected
            // and no page loads. Example: after a selection loads page 0, the first LoadMore
            // fetches page 1 and appends it.
            PageIndex += 1;

            if (SelectedCategories == null)
            {
                return;
            }
            var categorySelected = ((CatalogCategoryItem)SelectedCategories);
            // Inside a category with subcategories the selected one gets the next page; a category
            // without them gets its own next page.
            if (categorySelected.CategoryModel.SubCategories != null && categorySelected.CategoryModel.SubCategories.Any())
            {
                if (SelectedSubCategories == null)
                {
                    return;
                }
                var item = ((CatalogCategoryItem)SelectedSubCategories).CategoryModel;
                // This follows the same negative-id rule as SubCategoryChange, so the parent
                // category's next page is loaded.
                if (item.Id < 0)
                {
                    await GetItems(categorySelected.CategoryModel.Id, false).ConfigureAwait(false);
                }
                else
                {
                    await GetItems(item.Id, false).ConfigureAwait(false);
                }

            }
            else
            {
                await GetItems(categorySelected.CategoryModel.Id, false).ConfigureAwait(false);
            }
        }
    }
}
