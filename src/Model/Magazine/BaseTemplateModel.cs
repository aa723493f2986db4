/*
 * Base model for a magazine template: it holds the two commands supplied at construction and a
 * visibility flag that starts as true.
 */
using System.Windows.Input;

namespace DALDELIO.Model.Magazine
{
  public class BaseTemplateModel
  {
    public BaseTemplateModel(ICommand moveToWishListCommand, ICommand quantityChangeCommand)
    {
      MoveToWishListCommand = moveToWishListCommand;
      QuantityChangeCommand = quantityChangeCommand;
      IsVisible = true;
    }

    public ICommand MoveToWishListCommand { get; private set; }
    public ICommand QuantityChangeCommand { get; private set; }
    public bool IsVisible { get; set; }
  }
}
