// Stand-in for Syncfusion.SfNumericUpDown.XForms, which NuGet does not serve here. It draws
// nothing; ValueChanged fires on every change of Value, after a two-way binding has taken it.
using System;
using Xamarin.Forms;

namespace Syncfusion.SfNumericUpDown.XForms
{
    public enum SpinButtonAlignment { Right, Left, Both }

    public class ValueEventArgs : EventArgs
    {
        public ValueEventArgs(object value) { Value = value; }
        public object Value { get; }
    }

    public class SfNumericUpDown : View
    {
        /// <summary>
        /// Value is raised to Minimum only at the moment it is set: with Minimum 1, setting 0.5
        /// stores 1. Raising Minimum later leaves the current Value below it. This stub has no
        /// upper bound, unlike the real control, which also has a Maximum.
        /// </summary>
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(SfNumericUpDown), 0d, BindingMode.TwoWay, coerceValue: (b, v) => Math.Max((double)v, ((SfNumericUpDown)b).Minimum));
        public static readonly BindableProperty MinimumProperty = BindableProperty.Create(nameof(Minimum), typeof(double), typeof(SfNumericUpDown), double.MinValue);
        public static readonly BindableProperty FormatStringProperty = BindableProperty.Create(nameof(FormatString), typeof(string), typeof(SfNumericUpDown));
        public static readonly BindableProperty MaximumDecimalDigitsProperty = BindableProperty.Create(nameof(MaximumDecimalDigits), typeof(int), typeof(SfNumericUpDown), 2);
        public static readonly BindableProperty SpinButtonAlignmentProperty = BindableProperty.Create(nameof(SpinButtonAlignment), typeof(SpinButtonAlignment), typeof(SfNumericUpDown), SpinButtonAlignment.Right);
        public static readonly BindableProperty TextAlignmentProperty = BindableProperty.Create(nameof(TextAlignment), typeof(TextAlignment), typeof(SfNumericUpDown), TextAlignment.Start);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(SfNumericUpDown), Color.Default);

        public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public double Minimum { get => (double)GetValue(MinimumProperty); set => SetValue(MinimumProperty, value); }
        public string FormatString { get => (string)GetValue(FormatStringProperty); set => SetValue(FormatStringProperty, value); }
        public int MaximumDecimalDigits { get => (int)GetValue(MaximumDecimalDigitsProperty); set => SetValue(MaximumDecimalDigitsProperty, value); }
        public SpinButtonAlignment SpinButtonAlignment { get => (SpinButtonAlignment)GetValue(SpinButtonAlignmentProperty); set => SetValue(SpinButtonAlignmentProperty, value); }
        public TextAlignment TextAlignment { get => (TextAlignment)GetValue(TextAlignmentProperty); set => SetValue(TextAlignmentProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }

        public event EventHandler<ValueEventArgs> ValueChanged;

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(Value))
                ValueChanged?.Invoke(this, new ValueEventArgs(Value));
        }
    }
}
