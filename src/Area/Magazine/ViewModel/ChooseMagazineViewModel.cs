/*
 * Builds the list of magazines offered for selection. One fixed entry with id 2 and a localized
 * name always comes first, and each item of a List<MagazineDto> passed as navigation data is
 * appended after it. Null or any other navigation data leaves only the fixed entry.
 */
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Localize;
using DALDELIO.Model.Magazine;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DALDELIO.Area.Magazine.ViewModel
{
    public class ChooseMagazineViewModel : BasePageViewModel
    {
        MvvmHelpers.ObservableRangeCollection<MagazineDto> _magazines;
        public MvvmHelpers.ObservableRangeCollection<MagazineDto> Magazines
        {
            get => _magazines;
            set => SetProperty(ref _magazines, value);
        }
        public ChooseMagazineViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
        }
        public override async Task InitializeAsync(object navigationData)
        {
            // A new collection replaces the old one on every initialization, so entries from an
            // earlier call are not carried over.
            Magazines = new MvvmHelpers.ObservableRangeCollection<MagazineDto>();
            Magazines.Add(new MagazineDto()
            {
                MagazineId = 2,
                MagazineName = LocalizeText.GetLocalize("LRWorld"),
                StartDate = new DateTime(2022, 7, 2),
                EndDate = new DateTime(2022, 7, 31)
            });
            if (navigationData != null)
            {
                // The exact type comparison means a subclass of List<MagazineDto>, or any other
                // collection of them, is ignored.
                if (navigationData.GetType() == typeof(List<MagazineDto>))
                {
                    List<MagazineDto> list = (List<MagazineDto>)navigationData;
                    foreach (var item in list)
                        Magazines.Add(item);
                }
            }
            await base.InitializeAsync(navigationData);
        }

    }
}
