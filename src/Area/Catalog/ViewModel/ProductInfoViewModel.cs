/*
 * Popup view model that takes the ProductModel passed as navigation data and prepares its extra
 * description for display.
 */
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Model.Catalog;
using System.Threading.Tasks;

namespace DALDELIO.Area.Catalog.ViewModel
{
    public class ProductInfoViewModel : BasePageViewModel
    {

        private ProductModel _product;
        public ProductModel Product
        {
            get => _product;
            set => SetProperty(ref _product, value);
        }
        private string _extraDescription;

        public string ExtraDescription
        {
            get => _extraDescription;
            set => SetProperty(ref _extraDescription, value);
        }
        public ProductInfoViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {

        }
        public override Task InitializeAsync(object navigationData)
        {
            Product = (ProductModel)navigationData;
            // Gives each bare "<p>" tag a zero margin; for example, "<p>Hi</p>" becomes "<p
            // style="margin:0">Hi</p>". Tags that already carry attributes are not matched.
            ExtraDescription = Product.ExtraFullDescription.Replace("<p>", "<p style=\"margin:0\">");
          
            return base.InitializeAsync(navigationData);
        }
    }
}
