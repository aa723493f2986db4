/*
 * A label subclass that carries a plain MaxLines property, which can be set but not bound.
 */
using Xamarin.Forms;

namespace DALDELIO.Controls
{
    public class MultiLineBreakLabel : Label
    {
        public int MaxLines { get; set; }
    }
}
