using DALDELIO.Model.ShoppingCart;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace DALDELIO.Model.Magazine
{
  public class MagazineTemplatesPagesDto
  {
    [JsonProperty("id")]
    public int MagazineId { get; set; }

    [JsonProperty("title")]
    public string MagazineName { get; set; }

    [JsonProperty("display_order")]
    public int DisplayOrder { get; set; }

    [JsonProperty("page_templates")]
    public TemplatesDto[] TemplatePages { get; set; }

    /// <summary>
    /// Flattens the ordered page templates into one list, passing this DisplayOrder to
    /// each.
    /// </summary>
    public List<MagazineTemplateModel> ConvertToTemplates(ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, ShoppingCartOutputDto wishListCart)
    {
      List<MagazineTemplateModel> templates = new List<MagazineTemplateModel>();
      // Pages are added in DisplayOrder; OrderBy is stable, so equal orders keep their JSON order.
      // A null TemplatePages throws here.
      foreach (TemplatesDto template in TemplatePages.OrderBy(o => o.DisplayOrder))
      {
        templates.AddRange(template.ConvertToTemplates(DisplayOrder,
                                                       MoveToWishListCommand, QuantityChangeCommand, wishListCart));
      }
      return templates;
    }
  }
}
