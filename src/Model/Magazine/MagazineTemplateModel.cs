/*
 * Wraps one magazine template on a page. pageIndex and templateOrder place it, and one of ten
 * TemplateNModel properties holds its content. IsVisible reads and writes through to those
 * templates. The getter returns the IsVisible of the first non-null template from Template1 to
 * Template10, or false if none is set, and the setter writes to every non-null template. BKColor
 * picks a display color by checking whether Template5 is set.
 */
using Newtonsoft.Json;
using Xamarin.Forms;

namespace DALDELIO.Model.Magazine
{
    public class MagazineTemplateModel
    { 
        /// <summary>
        /// pageIndex and templateOrder are plain values set by whoever builds the model, and
        /// nothing in this class reads them.
        /// </summary>
        public int pageIndex { get; set; }

        public int templateOrder { get; set; }

        public bool IsVisible {
            get {
                // If several templates are set, only the lowest-numbered one decides the result.
                // For example, a hidden Template2 with a shown Template5 reads as hidden.
                if (this.Template1 != null)
                {
                    return this.Template1.IsVisible;
                }
                else if (this.Template2 != null)
                {
                    return this.Template2.IsVisible;
                }
                else if (this.Template3 != null)
                {
                    return this.Template3.IsVisible;
                }
                else if (this.Template4 != null)
                {
                    return this.Template4.IsVisible;
                }
                else if (this.Template5 != null)
                {
                    return this.Template5.IsVisible;
                }
                else if (this.Template6 != null)
                {
                    return this.Template6.IsVisible;
                }
                else if (this.Template7 != null)
                {
                    return this.Template7.IsVisible;
                }
                else if (this.Template8 != null)
                {
                    return this.Template8.IsVisible;
                }
                else if (this.Template9 != null)
                {
                    return this.Template9.IsVisible;
                }
                else if (this.Template10 != null)
                {
                    return this.Template10.IsVisible;
                }
                else
                {
                    // With no template set this returns false, and assigning IsVisible then has no
                    // effect.
                    return false;
                }
            }

            // Unlike the getter, the setter does not stop at the first match, so every set
            // template ends up with the same value.
            set 
            {
                if (this.Template1 != null)
                {
                    this.Template1.IsVisible = value;
                }

                if (this.Template2 != null)
                {
                    this.Template2.IsVisible = value;
                }

                if (this.Template3 != null)
                {
                    this.Template3.IsVisible = value;
                }

                if (this.Template4 != null)
                {
                    this.Template4.IsVisible = value;
                }
                
                if (this.Template5 != null)
                {
                    this.Template5.IsVisible = value;
                }
                
                if (this.Template6 != null)
                {
                    this.Template6.IsVisible = value;
                }
                
                if (this.Template7 != null)
                {
                    this.Template7.IsVisible = value;
                }
                
                if (this.Template8 != null)
                {
                    this.Template8.IsVisible = value;
                }
                
                if (this.Template9 != null)
                {
                    this.Template9.IsVisible = value;
                }
                
                if (this.Template10 != null)
                {
                    this.Template10.IsVisible = value;
                }
            }
        }

        /// <summary>
        /// At most one template is expected per model, but nothing enforces it. Several can be set
        /// at once.
        /// </summary>
        public Template1Model Template1 { get; set; }
        public Template2Model Template2 { get; set; }
        public Template3Model Template3 { get; set; }
        public Template4Model Template4 { get; set; }
        public Template5Model Template5 { get; set; }
        public Template6Model Template6 { get; set; }
        public Template7Model Template7 { get; set; }
        public Template8Model Template8 { get; set; }
        public Template9Model Template9 { get; set; }
        public Template10Model Template10 { get; set; }
        
        /// <summary>
        /// Returns Yellow whenever Template5 is set, whatever else is set. Otherwise it returns
        /// Aqua, including when no template is set at all.
        /// </summary>
        public Color BKColor
        {
            get
            {
                if(this.Template5 != null)
                {
                    return Color.Yellow;
                }
                return Color.Aqua;
            }
    }
    }
}
