/*
 * Declares two builders that turn a product list and two commands into lists of magazine template
 * models. The commands are passed in so that the built models can use them.
 */
using DALDELIO.Model.Catalog;
using DALDELIO.Model.Magazine;
using System.Collections.Generic;
using System.Windows.Input;

namespace DALDELIO.Services.Interfaces
{
    public interface IMockService
    {
        List<MagazineTemplateModel> GetMagazineTemplateAllDemoData(List<ProductDto> products,
            ICommand MoveToWishListCommand, ICommand QuantityChangeCommand);

        List<MagazineTemplateModel> GetMagazineTemplateAllJuleData(List<ProductDto> products,
          ICommand MoveToWishListCommand, ICommand QuantityChangeCommand);
    }
}
