/*
 * Pages through the templates of one magazine. When the page appears, GetData fetches the
 * magazine's pages, numbers them from 1 in DisplayOrder, converts them into MagazineTemplateModel
 * items that each carry a pageIndex, and records the highest pageIndex. SetPageDataAsync then
 * fills Templates and TemplatesWithOutConvert with the entries for the current PageIndex. The
 * previous and next commands move PageIndex with wrap-around and redraw. Both visible collections
 * are changed on the main thread, and the wish-list and quantity commands are handed to each
 * template and forward to base-class helpers.
 */
using Acr.UserDialogs;
using DALDELIO.Area.Magazine.View;
using DALDELIO.Extensions;
using DALDELIO.Helper;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Model.Magazine;
using DALDELIO.Model.ShoppingCart;
using MvvmHelpers.Commands;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DALDELIO.Area.Magazine.ViewModel
{
    public class MagazineViewModel : BasePageViewModel
    {
        int _pageIndex = 0;
        /// <summary>
        /// Highest pageIndex among the converted templates; it is 0 when there are none.
        /// </summary>
        int MaxPageIndex = 0;
        /// <summary>
        /// Converted templates for every page; SetPageDataAsync filters them by PageIndex.
        /// </summary>
        List<MagazineTemplateModel> AllTemplates;
        ObservableCollection<MagazineTemplateModel> _templates;
        /// <summary>
        /// Raw pages from the service, with DisplayOrder rewritten to their position plus one.
        /// </summary>
        List<MagazineTemplatesPagesDto> AllTemplatesWithOutConvert;
        ObservableCollection<TemplatesDto> _templatesWithOutConvert;
        bool _showNext;
        bool _showPrevious;
        string _lRWorldCaption;
        string _paging;

        public ICommand MagazinePreviousCommand { get; set; }
        public ICommand MagazineNextCommand { get; set; }
        public ICommand MoveToWishListCommand { get; private set; }
        public ICommand QuantityChangeCommand { get; private set; }

        public int PageIndex
        {
            get => _pageIndex;
            set => SetProperty(ref _pageIndex, value);
        }
        public ObservableCollection<MagazineTemplateModel> Templates
        {
            get => _templates;
            set => SetProperty(ref _templates, value);
        }
        public ObservableCollection<TemplatesDto> TemplatesWithOutConvert
        {
            get => _templatesWithOutConvert;
            set => SetProperty(ref _templatesWithOutConvert, value);
        }
        public bool ShowNext
        {
            get => _showNext;
            set => SetProperty(ref _showNext, value);
        }
        public bool ShowPrevious
        {
            get => _showPrevious;
            set => SetProperty(ref _showPrevious, value);
        }
        public string LRWorldCaption
        {
            get => _lRWorldCaption;
            set => SetProperty(ref _lRWorldCaption, value);
        }
        public string Paging
        {
            get => _paging;
            set => SetProperty(ref _paging, value);
        }
        public MagazineViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            Templates = new ObservableCollection<MagazineTemplateModel>();
            AllTemplates = new List<MagazineTemplateModel>();
            TemplatesWithOutConvert = new ObservableCollection<TemplatesDto>();
            AllTemplatesWithOutConvert = new List<MagazineTemplatesPagesDto>();
            MagazinePreviousCommand = new AsyncCommand(MagazinePrevious);
            MagazineNextCommand = new AsyncCommand(MagazineNext);
            MoveToWishListCommand = new AsyncCommand<int>(MoveProductToWishList);
            QuantityChangeCommand = new AsyncCommand<QuantityChangeHelper>(QuantityChange);
        }
        public override Task BackButtonAsync()
        {
            return NavigationService.NavigateBackToDashBoardAsync();
        }
        public override async Task OnPageAppearing()
        {
            // Data is reloaded only while the section-change flag is false.
            if (!PreferencesExtension.GetIsSectionChange())
            {
                PreferencesExtension.SetIsSectionChange(false);
                // Both buttons are enabled because paging wraps around at either end instead of
                // stopping.
                ShowNext = true;
                ShowPrevious = true;
                PageIndex = 0;

                MagazineDto magazineItem = null;
                if (Parameter != null)
                    if (Parameter.GetType() == typeof(MagazineDto))
                        magazineItem = (MagazineDto)Parameter;

                // GetData must finish first, since SetPageDataAsync reads AllTemplates,
                // AllTemplatesWithOutConvert and MaxPageIndex.
                await GetData(magazineItem).ConfigureAwait(false);
                await SetPageDataAsync().ConfigureAwait(false);
            }
            await base.OnPageAppearing();
        }

        /// <summary>
        /// Wraps from the first page to the last: with MaxPageIndex 3, PageIndex 0 becomes 3.
        /// </summary>
        async Task MagazinePrevious()
        {
            if (PageIndex > 0)
                PageIndex -= 1;
            else
                PageIndex = MaxPageIndex;
            // On the main thread the redraw is awaited directly; otherwise it is posted to the
            // main thread without being awaited, so the command can finish before the page is
            // redrawn.
            if (MainThread.IsMainThread)
                await SetPageDataAsync().ConfigureAwait(false);
            else
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await SetPageDataAsync().ConfigureAwait(false);
                });
        }

        /// <summary>
        /// Wraps from the last page to the first: with MaxPageIndex 3, PageIndex 3 becomes 0.
        /// </summary>
        async Task MagazineNext()
        {
            if (PageIndex < MaxPageIndex)
                PageIndex += 1;
            else
                PageIndex = 0;
            if (MainThread.IsMainThread)
                await SetPageDataAsync();
            else
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await SetPageDataAsync().ConfigureAwait(false);
                });
        }

        async Task GetData(MagazineDto magazineItem)
        {
            // The loading dialog is shown and hidden only on Android, whatever the response.
            if (DeviceInfo.Platform == DevicePlatform.Android)
                dialogs.ShowLoading();
            AllTemplates.Clear();
            AllTemplatesWithOutConvert.Clear();
            List<MagazineTemplateModel> templates = new List<MagazineTemplateModel>();

            // A null result leaves AllTemplatesWithOutConvert null, and SetPageDataAsync then
            // returns without drawing anything.
            List<MagazineTemplatesPagesDto> resultAllTemplatesWithOutConvert = await this.CallAsync<List<MagazineTemplatesPagesDto>>(() => { return UnityOfServices.MagazineService.GetMagazine(magazineItem.MagazineId, User.CustomerId, StoreId); }, true).ConfigureAwait(false);
            AllTemplatesWithOutConvert = resultAllTemplatesWithOutConvert;

            // The raw page shown for PageIndex p is the one with DisplayOrder p + 1; for example,
            // the third page gets 3 and is shown when PageIndex is 2.
            if (AllTemplatesWithOutConvert != null)
                for (int i = 0; i < AllTemplatesWithOutConvert.Count; i++)
                    AllTemplatesWithOutConvert[i].DisplayOrder = (i + 1);

            ShoppingCartOutputDto wishListCart = PreferencesExtension.GetWishList();


            if (AllTemplatesWithOutConvert != null)
            {
                foreach (MagazineTemplatesPagesDto templatePage in AllTemplatesWithOutConvert)
                    templates.AddRange(templatePage.ConvertToTemplates(MoveToWishListCommand, QuantityChangeCommand, wishListCart));
                LRWorldCaption = magazineItem.MagazineName;
                // A response that yields no templates has the single page 0.
                MaxPageIndex = templates.Select(s => s.pageIndex).DefaultIfEmpty().Max();
                foreach (MagazineTemplateModel item in templates)
                    AllTemplates.Add(item);
            }

            if (DeviceInfo.Platform == DevicePlatform.Android)
                dialogs.HideLoading();
        }

        async Task SetPageDataAsync()
        {
            if (AllTemplatesWithOutConvert == null)
                return;

            // Both collections are cleared only when Templates is not empty, so
            // TemplatesWithOutConvert is cleared only together with Templates.
            if (Templates.Count > 0)
            {
                await MainThreadHelper.ExecuteOnMainThread(async () =>
                {
                    Templates.Clear();
                    TemplatesWithOutConvert.Clear();
                });
            }
            List<MagazineTemplateModel> callTemplates = AllTemplates.Where(w => w.pageIndex == PageIndex).ToList();
            // Each template is added in its own main-thread call, so the UI gets one add per item.
            foreach (MagazineTemplateModel item in callTemplates)
            {
                await MainThreadHelper.ExecuteOnMainThread(() =>
                {
                    Templates.Add(item);
                    return Task.CompletedTask;
                });
            }

            List<MagazineTemplatesPagesDto> callTemplatesWithOutConvert = AllTemplatesWithOutConvert.Where(w => w.DisplayOrder == PageIndex + 1).ToList();
            foreach (TemplatesDto[] templateModels in callTemplatesWithOutConvert.Select(s => s.TemplatePages))
            {
                foreach (TemplatesDto templatePage in templateModels)
                {
                    // The commands are reassigned before each raw template is shown, so its
                    // buttons reach the same handlers as the converted templates.
                    await MainThreadHelper.ExecuteOnMainThread(() =>
                    {
                        templatePage.MoveToWishListCommand = MoveToWishListCommand;
                        templatePage.QuantityChangeCommand = QuantityChangeCommand;
                        TemplatesWithOutConvert.Add(templatePage);
                        return Task.CompletedTask;
                    });
                }
            }
            // On Android a ScrollToTop message is sent with this view model as sender, so any
            // subscriber can reset scrolling after the page changes.
            if (DeviceInfo.Platform == DevicePlatform.Android)
                MessagingCenter.Send(this, "ScrollToTop", "0");

            // Shows a one-based position: PageIndex 0 with MaxPageIndex 3 gives "1/4".
            Paging = $"{(PageIndex + 1)}/{(MaxPageIndex + 1)}";
        }

        /// <summary>
        /// The wish-list command carries only a product id.
        /// </summary>
        async Task MoveProductToWishList(int id)
        {
            await BaseMoveProductToWishList(id);
        }
        /// <summary>
        /// The quantity command carries a QuantityChangeHelper, so the id and the new quantity
        /// arrive together.
        /// </summary>
        async Task QuantityChange(QuantityChangeHelper helper)
        {
            await BaseChangeQuantity(helper.Id, helper.Quantity);
        }
    }
}
