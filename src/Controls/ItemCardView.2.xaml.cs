using DALDELIO.Behaviors;
using DALDELIO.ViewModels;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Controls
{
	public partial class ItemCardView : RelativeLayout
	{

		#region "+= Observable properties "
		/// <summary>
		/// Forwarded to the remove tap recognizer. Each command property defaults to two-way
		/// binding.
		/// </summary>
		public static readonly BindableProperty RemoveProductCommandProperty = BindableProperty.Create(
			propertyName: nameof(RemoveProductCommand),
			returnType: typeof(ICommand),
			declaringType: typeof(ItemCardView),
			defaultBindingMode: BindingMode.TwoWay,
			propertyChanged: RemoveProductCommandPropertyChanged);

		/// <summary>
		/// Mirrors the bound command onto the recognizer, so a tap runs whatever command is
		/// currently bound.
		/// </summary>
		static void RemoveProductCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var thisCtrol = bindable as ItemCardView;

			// A null command clears the recognizer, so the tap then does nothing instead of
			// keeping the old command.
			if (newValue == null)
				thisCtrol.removeProductTapGestureRecognizer.Command = null;
			else
			{
				thisCtrol.removeProductTapGestureRecognizer.Command = (ICommand)newValue;
			}
		}

		/// <summary>
		/// Forwarded to the details tap recognizer in the same way as the remove command.
		/// </summary>
		public static readonly BindableProperty InfoProductCommandProperty = BindableProperty.Create(
			propertyName: nameof(InfoProductCommand),
			returnType: typeof(ICommand),
			declaringType: typeof(ItemCardView),
			defaultBindingMode: BindingMode.TwoWay,
			propertyChanged: InfoProductCommandPropertyChanged);

		static void InfoProductCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var thisCtrol = bindable as ItemCardView;

			if (newValue == null)
				thisCtrol.infoProductTapGestureRecognizer.Command = null;
			else
			{
				thisCtrol.infoProductTapGestureRecognizer.Command = (ICommand)newValue;
			}
		}

		/// <summary>
		/// Forwarded to the move-to-wishlist tap recognizer.
		/// </summary>
		public static readonly BindableProperty MoveToWishListCommandProperty = BindableProperty.Create(
			propertyName: nameof(MoveToWishListCommand),
			returnType: typeof(ICommand),
			declaringType: typeof(ItemCardView),
			defaultBindingMode: BindingMode.TwoWay,
			propertyChanged: MoveToWishListCommandPropertyChanged);

		static void MoveToWishListCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var thisCtrol = bindable as ItemCardView;

			if (newValue == null)
				thisCtrol.moveToWishListTapGestureRecognizer.Command = null;
			else
			{
				thisCtrol.moveToWishListTapGestureRecognizer.Command = (ICommand)newValue;
			}
		}

		/// <summary>
		/// Forwarded to the quantity control's command rather than to a tap recognizer.
		/// </summary>
		public static readonly BindableProperty QuantityChangeCommandProperty = BindableProperty.Create(
			propertyName: nameof(QuantityChangeCommand),
			returnType: typeof(ICommand),
			declaringType: typeof(ItemCardView),
			defaultBindingMode: BindingMode.TwoWay,
			propertyChanged: QuantityChangeCommandPropertyChanged);

		static void QuantityChangeCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var thisCtrol = bindable as ItemCardView;

			if (newValue == null)
				thisCtrol.QuantityChange.Command = null;
			else
			{
				thisCtrol.QuantityChange.Command = (ICommand)newValue;
			}
		}

		public static readonly BindableProperty MinimumQuantityProperty = BindableProperty.Create(
			propertyName: nameof(QuantityChangeCommand),
			returnType: typeof(int),
			declaringType: typeof(ItemCardView),
			defaultBindingMode: BindingMode.TwoWay,
			propertyChanged: MinimumQuantityPropertyChanged);

		static void MinimumQuantityPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var thisCtrol = bindable as ItemCardView;

			if (newValue == null)
				thisCtrol.Quantity.Minimum = 0;
			else
			{
				thisCtrol.Quantity.Minimum = 0;
			}
		}

		#endregion

		public ItemCardView()
		{
			InitializeComponent();
		}
	}
}
