/*
 * Wraps a CategoryDto for display in a list and tracks whether it is selected. Name pads the
 * category name with three spaces on each side. Only IsSelected raises PropertyChanged, so a bound
 * view sees selection changes but not changes to IsSubcategory or CategoryModel. The constructor
 * always starts an item as not a subcategory.
 */
using System.ComponentModel;

namespace DALDELIO.Model.Catalog
{
   public class CatalogCategoryItem: INotifyPropertyChanged
    {
        private bool isSubcategory;
        private bool isSelected;
        public CatalogCategoryItem(CategoryDto categoryDto) {
            CategoryModel = categoryDto;
            IsSubcategory = false;

        }

        public CategoryDto CategoryModel { get; set; }
        /// <summary>
        /// Name reads CategoryModel.Name each time, so a null CategoryModel throws here. A null
        /// Name gives six spaces.
        /// </summary>
        public string Name => "   "+CategoryModel.Name +"   ";

        public bool IsSubcategory
        {
            get => isSubcategory;
            set
            {
                isSubcategory = value;
            }
        }

        public bool IsSelected
        {
            get => isSelected;
            set
            {
                isSelected = value;
                RaisedOnPropertyChanged("IsSelected");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisedOnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
