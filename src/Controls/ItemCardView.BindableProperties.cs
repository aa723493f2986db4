/*
 * Registers the card control's bindable properties: four ICommand slots and one integer minimum
 * quantity. Each one binds two-way by default and names a static callback that Xamarin.Forms
 * invokes whenever the stored value changes. The framework keeps the value per control instance,
 * keyed by the static field.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Controls
{
	public partial class ItemCardView : RelativeLayout
	{

		#region "+= Observable properties "
		/// <summary>
		/// With two-way binding, a command assigned on the control is also written back to the
		/// bound source property.
		/// </summary>
		public static readonly BindableProperty RemoveProductCommandProperty = BindableProperty.Create(
			propertyName: nameof(RemoveProductCommand),
			returnType: typeof(ICommand),
			declaringType: typeof(ItemCardView),
			defaultBindingMode: BindingMode.TwoWay,
			propertyChanged: RemoveProductCommandPropertyChanged);

		public static readonly BindableProperty InfoProductCommandProperty = BindableProperty.Create(
			propertyName: nameof(InfoProductCommand),
			returnType: typeof(ICommand),
			declaringType: typeof(ItemCardView),
			defaultBindingMode: BindingMode.TwoWay,
			propertyChanged: InfoProductCommandPropertyChanged);


		public static readonly BindableProperty MoveToWishListCommandProperty = BindableProperty.Create(
			propertyName: nameof(MoveToWishListCommand),
			returnType: typeof(ICommand),
			declaringType: typeof(ItemCardView),
			defaultBindingMode: BindingMode.TwoWay,
			propertyChanged: MoveToWishListCommandPropertyChanged);


		/// <summary>
		/// Change notifications go to QuantityChangeCommandPropertyChanged, so swapping the command
		/// at runtime is observable.
		/// </summary>
		public static readonly BindableProperty QuantityChangeCommandProperty = BindableProperty.Create(
			propertyName: nameof(QuantityChangeCommand),
			returnType: typeof(ICommand),
			declaringType: typeof(ItemCardView),
			defaultBindingMode: BindingMode.TwoWay,
			propertyChanged: QuantityChangeCommandPropertyChanged);


		/// <summary>
		/// No default value is given, so as an int it starts at 0 until a binding or setter
		/// supplies one.
		/// </summary>
		public static readonly BindableProperty MinimumQuantityProperty = BindableProperty.Create(
			propertyName: nameof(MinimumQuantity),
			returnType: typeof(int),
			declaringType: typeof(ItemCardView),
			defaultBindingMode: BindingMode.TwoWay,
			propertyChanged: MinimumQuantityPropertyChanged);


		#endregion

	}
}
