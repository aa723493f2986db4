/*
 * Builds a magazine page view model from one deserialized page entry: a template number plus a
 * flat array of typed components. ConvertToTemplates is the entry point. It calls all ten
 * ConvertToTemplateN methods, and each one returns null unless TemplateId equals its own number,
 * so at most one template slot in the result is filled. The matching converter picks repeated
 * component kinds by position in an Id-sorted list through GetComponentByOrder, and single kinds
 * by first match in array order. It converts each component with ConvertToObject and the wish-list
 * cart, then copies the values and both commands into its template model. A missing component
 * leaves an empty string or a null product.
 */
using System.Collections.Generic;
using System.Linq;
using DALDELIO.Model.Catalog;
using DALDELIO.Model.ShoppingCart;
using Newtonsoft.Json;

namespace DALDELIO.Model.Magazine
{
    /// <summary>
    /// Carries the JSON fields of one page entry, mapped from snake_case keys by the JsonProperty
    /// attributes, together with two ICommand properties that carry no such attribute.
    /// </summary>
    public class TemplatesDto
    {
        /// <summary>
        /// Bound to the JSON key "id"; the conversion methods in this class never read it.
        /// </summary>
        [JsonProperty("id")]
        public int PageId { get; set; }

        /// <summary>
        /// Copied unchanged into templateOrder of the model that ConvertToTemplates produces.
        /// </summary>
        [JsonProperty("display_order")]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Selects the converter: each value from 1 through 10 matches exactly one
        /// ConvertToTemplateN. Any other value makes every converter return null, so the produced
        /// model has all ten template slots empty.
        /// </summary>
        [JsonProperty("template_id")]
        public int TemplateId { get; set; }

        /// <summary>
        /// Must be non-null whenever TemplateId is between 1 and 10, because the matching converter
        /// runs LINQ over it and Enumerable.Where throws ArgumentNullException on a null source.
        /// Array order decides which component wins for kinds picked with FirstOrDefault. Repeated
        /// kinds are re-sorted by Id, so their array order matters only when Ids tie.
        /// </summary>
        [JsonProperty("components")]
        public Component[] Components { get; set; }

        /// <summary>
        /// Inside ConvertToTemplates and the converters, parameters with these same names shadow
        /// these properties. The commands handed to the template models are therefore the method
        /// arguments, not these property values.
        /// </summary>
        public System.Windows.Input.ICommand MoveToWishListCommand { get; set; }
        public System.Windows.Input.ICommand QuantityChangeCommand { get; set; }

        /// <summary>
        /// Returns a new list that always holds a single MagazineTemplateModel. The stored
        /// pageIndex is the argument minus one, so page 1 becomes 0 and page 3 becomes 2. All ten
        /// converters run, and each non-matching one returns before touching Components. For
        /// example, TemplateId 4 fills Template4 and leaves the other nine null. TemplateId 0 or 11
        /// still adds the model, with pageIndex and templateOrder set but no template.
        /// </summary>
        public List<MagazineTemplateModel> ConvertToTemplates(int pageIndex, System.Windows.Input.ICommand MoveToWishListCommand, System.Windows.Input.ICommand QuantityChangeCommand, ShoppingCartOutputDto wishListCart)
        {
            List<MagazineTemplateModel> output = new List<MagazineTemplateModel>();
            output.Add(new MagazineTemplateModel()
            {
                pageIndex = pageIndex-1,
                templateOrder = DisplayOrder,
                Template1 = ConvertToTemplate1(MoveToWishListCommand, QuantityChangeCommand, wishListCart),
                Template2 = ConvertToTemplate2(MoveToWishListCommand, QuantityChangeCommand, wishListCart),
                Template3 = ConvertToTemplate3(MoveToWishListCommand, QuantityChangeCommand, wishListCart),
                Template4 = ConvertToTemplate4(MoveToWishListCommand, QuantityChangeCommand, wishListCart),
                Template5 = ConvertToTemplate5(MoveToWishListCommand, QuantityChangeCommand, wishListCart),
                Template6 = ConvertToTemplate6(MoveToWishListCommand, QuantityChangeCommand, wishListCart),
                Template7 = ConvertToTemplate7(MoveToWishListCommand, QuantityChangeCommand, wishListCart),
                Template8 = ConvertToTemplate8(MoveToWishListCommand, QuantityChangeCommand, wishListCart),
                Template9 = ConvertToTemplate9(MoveToWishListCommand, QuantityChangeCommand, wishListCart),
                Template10 = ConvertToTemplate10(MoveToWishListCommand, QuantityChangeCommand, wishListCart)
            });

            return output;
        }

        /// <summary>
        /// Although the parameter is named displayOrder, it is a zero-based index into the given
        /// list and is never compared with DisplayOrder. An index at or past Count yields null,
        /// which the converters treat as an absent slot. For example, with sorted Ids 7, 19, 42,
        /// index 1 gives Id 19 and index 3 gives null. A negative index would pass the check and
        /// make the List indexer throw ArgumentOutOfRangeException, but every caller passes a
        /// constant from 0 to 3.
        /// </summary>
        Component GetComponentByOrder(List<Component> components, int displayOrder)
        {
            Component output = null;
            if (components.Count > displayOrder)
            {
                output = components[displayOrder];
            }
            return output;

        }
        /// <summary>
        /// Template 1 reads one title, two SimpleImage and two SimpleText components by Id order,
        /// and one each of TextLines2, TextBrackets and Product by first match in array order.
        /// </summary>
        Template1Model ConvertToTemplate1(System.Windows.Input.ICommand MoveToWishListCommand, System.Windows.Input.ICommand QuantityChangeCommand, ShoppingCartOutputDto wishListCart)
        {
            // This guard runs before Components is accessed, so a converter for another template
            // number returns at once even if Components is null.
            if (TemplateId != 1)
                return null;

            string title = "";
            // FirstOrDefault takes the first Title in array order and ignores any later ones.
            // ToString on the converted object gives the string placed in the model.
            var titleComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Title).FirstOrDefault();
            if (titleComponent != null)
            {
                title = titleComponent.ConvertToObject(wishListCart).ToString();
            }

            // Sorting by Id fixes which component fills which numbered slot, whatever order the
            // JSON array has. OrderBy is stable, so equal Ids keep their array order. For example,
            // SimpleImage Ids 12 then 5 put Id 5 in SimpleImage1 and Id 12 in SimpleImage2.
            List<Component> SimpleImageComponents = Components.Where(w => w.ComponentIdEnum == ComponentEnum.SimpleImage).OrderBy(o => o.Id).ToList();
            List<Component> SimpleTextComponents = Components.Where(w => w.ComponentIdEnum == ComponentEnum.SimpleText).OrderBy(o => o.Id).ToList();

            // Each string slot starts as an empty string, so an absent component leaves "" in the
            // model rather than null.
            string simpleImage1 = "";
            var simpleImage1Component = GetComponentByOrder(SimpleImageComponents, 0);
            if (simpleImage1Component != null)
            {
                simpleImage1 = simpleImage1Component.ConvertToObject(wishListCart).ToString();
            }

            string textLines2 = "";
            // TextLines2 is a single-use kind here, so the first one in array order is used and
            // any extra ones are ignored.
            var textLines2Component = Components.Where(w => w.ComponentIdEnum == ComponentEnum.TextLines2).FirstOrDefault();
            if (textLines2Component != null)
            {
                textLines2 = textLines2Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText1 = "";
            var simpleText1Component = GetComponentByOrder(SimpleTextComponents, 0);
            if (simpleText1Component != null)
            {
                simpleText1 = simpleText1Component.ConvertToObject(wishListCart).ToString();
            }

            string textBrackets = "";
            // TextBrackets is also taken by first match in array order; without one, TextBrackets
            // stays empty.
            var textBracketsComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.TextBrackets).FirstOrDefault();
            if (textBracketsComponent != null)
            {
                textBrackets = textBracketsComponent.ConvertToObject(wishListCart).ToString();
            }

            string simpleImage2 = "";
            // Index 1 is the second-lowest SimpleImage Id. With only one SimpleImage component,
            // this slot stays "".
            var simpleImage2Component = GetComponentByOrder(SimpleImageComponents, 1);
            if (simpleImage2Component != null)
            {
                simpleImage2 = simpleImage2Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText2 = "";
            var simpleText2Component = GetComponentByOrder(SimpleTextComponents, 1);
            if (simpleText2Component != null)
            {
                simpleText2 = simpleText2Component.ConvertToObject(wishListCart).ToString();
            }

            // Product stays null when no Product component exists. The explicit cast throws
            // InvalidCastException if ConvertToObject returns something other than a ProductModel
            // for a Product component.
            ProductModel Product = null;
            Component productComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Product).FirstOrDefault();
            if (productComponent != null)
            {
                Product = (ProductModel)productComponent.ConvertToObject(wishListCart);
            }

            // Both commands go through the constructor, and IsVisible is set true on every model
            // built here. Templates that do not match are left as null slots, not as hidden
            // models.
            Template1Model output = new Template1Model(MoveToWishListCommand, QuantityChangeCommand)
            {
                IsVisible = true,
                Title = title,
                SimpleImage1 = simpleImage1,
                TextLines2 = textLines2,
                SimpleText1 = simpleText1,
                TextBrackets = textBrackets,
                SimpleImage2 = simpleImage2,
                SimpleText2 = simpleText2,
                Product = Product
            };
            return output;
        }

        /// <summary>
        /// Template 2 reads three SimpleText and two SimpleImage components by Id order, which
        /// interleave as text, image, text, image, text. It also reads one Title and one Product by
        /// first match.
        /// </summary>
        Template2Model ConvertToTemplate2(System.Windows.Input.ICommand MoveToWishListCommand, System.Windows.Input.ICommand QuantityChangeCommand, ShoppingCartOutputDto wishListCart)
        {
            if (TemplateId != 2)
                return null;

            // Building these lists only filters and sorts Components. The Title lookup afterwards
            // still searches the whole array.
            List<Component> SimpleImageComponents = Components.Where(w => w.ComponentIdEnum == ComponentEnum.SimpleImage).OrderBy(o => o.Id).ToList();
            List<Component> SimpleTextComponents = Components.Where(w => w.ComponentIdEnum == ComponentEnum.SimpleText).OrderBy(o => o.Id).ToList();

            string title = "";
            var titleComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Title).FirstOrDefault();
            if (titleComponent != null)
            {
                title = titleComponent.ConvertToObject(wishListCart).ToString();
            }

            string simpleText1 = "";
            // Index 0 is the lowest SimpleText Id, which fills SimpleText1 at the top of this
            // template.
            var simpleText1Component = GetComponentByOrder(SimpleTextComponents,0);
            if (simpleText1Component != null)
            {
                simpleText1 = simpleText1Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleImage1 = "";
            var simpleImage1Component = GetComponentByOrder(SimpleImageComponents, 0);
            if (simpleImage1Component != null)
            {
                simpleImage1 = simpleImage1Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText2 = "";
            var simpleText2Component = GetComponentByOrder(SimpleTextComponents, 1);
            if (simpleText2Component != null)
            {
                simpleText2 = simpleText2Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleImage2 = "";
            var simpleImage2Component = GetComponentByOrder(SimpleImageComponents, 1);
            if (simpleImage2Component != null)
            {
                simpleImage2 = simpleImage2Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText3 = "";
            // Index 2 is the third-lowest SimpleText Id. With fewer than three SimpleText
            // components, SimpleText3 stays "".
            var simpleText3Component = GetComponentByOrder(SimpleTextComponents, 2);
            if (simpleText3Component != null)
            {
                simpleText3 = simpleText3Component.ConvertToObject(wishListCart).ToString();
            }

            ProductModel Product = null;
            // Only one product is used in this template, so any Product components after the first
            // in array order are ignored.
            Component productComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Product).FirstOrDefault();
            if (productComponent != null)
            {
                Product = (ProductModel)productComponent.ConvertToObject(wishListCart);
            }

            Template2Model output = new Template2Model(MoveToWishListCommand, QuantityChangeCommand)
            {
                IsVisible = true,
                Title = title,
                SimpleText1 = simpleText1,
                SimpleImage1 = simpleImage1,
                SimpleText2 = simpleText2,
                SimpleImage2 = simpleImage2,
                SimpleText3 = simpleText3,
                Product = Product
            };
            return output;
        }

        /// <summary>
        /// Template 3 reads up to four SimpleImage, four SimpleText and two Product components, all
        /// by Id order, plus one Title. Example: images with Ids 4, 9, 2 and texts with Ids 1, 3
        /// fill SimpleImage1 to SimpleImage3 with Ids 2, 4, 9 and SimpleText1 and SimpleText2 with
        /// Ids 1 and 3. SimpleImage4, SimpleText3 and SimpleText4 stay "".
        /// </summary>
        Template3Model ConvertToTemplate3(System.Windows.Input.ICommand MoveToWishListCommand, System.Windows.Input.ICommand QuantityChangeCommand, ShoppingCartOutputDto wishListCart)
        {
            if (TemplateId != 3)
                return null;

            List<Component> SimpleImageComponents = Components.Where(w => w.ComponentIdEnum == ComponentEnum.SimpleImage).OrderBy(o => o.Id).ToList();
            List<Component> SimpleTextComponents = Components.Where(w => w.ComponentIdEnum == ComponentEnum.SimpleText).OrderBy(o => o.Id).ToList();
            // Here products are sorted by Id too, unlike templates 1 and 2, so Product1 is the
            // lowest-Id Product component rather than the first in the array.
            List<Component> ProductComponents = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Product).OrderBy(o => o.Id).ToList();

            string title = "";
            var titleComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Title).FirstOrDefault();
            if (titleComponent != null)
            {
                title = titleComponent.ConvertToObject(wishListCart).ToString();
            }

            string simpleImage1 = "";
            var simpleImage1Component = GetComponentByOrder(SimpleImageComponents, 0);
            if (simpleImage1Component != null)
            {
                simpleImage1 = simpleImage1Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText1 = "";
            var simpleText1Component = GetComponentByOrder(SimpleTextComponents, 0);
            if (simpleText1Component != null)
            {
                simpleText1 = simpleText1Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleImage2 = "";
            var simpleImage2Component = GetComponentByOrder(SimpleImageComponents, 1);
            if (simpleImage2Component != null)
            {
                simpleImage2 = simpleImage2Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText2 = "";
            var simpleText2Component = GetComponentByOrder(SimpleTextComponents, 1);
            if (simpleText2Component != null)
            {
                simpleText2 = simpleText2Component.ConvertToObject(wishListCart).ToString();
            }

            ProductModel Product1 = null;
            // The lowest-Id product fills Product1; with no Product components it stays null.
            var ProductComponent1 = GetComponentByOrder(ProductComponents, 0);
            if (ProductComponent1 != null)
            {
                Product1 = (ProductModel)ProductComponent1.ConvertToObject(wishListCart);
            }

            string simpleImage3 = "";
            // Indexes 2 and 3 of the image list feed SimpleImage3 and SimpleImage4. Any fifth
            // SimpleImage component is not read in this template.
            var simpleImage3Component = GetComponentByOrder(SimpleImageComponents, 2);
            if (simpleImage3Component != null)
            {
                simpleImage3 = simpleImage3Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText3 = "";
            var simpleText3Component = GetComponentByOrder(SimpleTextComponents, 2);
            if (simpleText3Component != null)
            {
                simpleText3 = simpleText3Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleImage4 = "";
            var simpleImage4Component = GetComponentByOrder(SimpleImageComponents, 3);
            if (simpleImage4Component != null)
            {
                simpleImage4 = simpleImage4Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText4 = "";
            var simpleText4Component = GetComponentByOrder(SimpleTextComponents, 3);
            if (simpleText4Component != null)
            {
                simpleText4 = simpleText4Component.ConvertToObject(wishListCart).ToString();
            }

            ProductModel Product2 = null;
            // Index 1 is the second product by Id. With one Product component, Product2 stays
            // null; a third one is not read.
            var ProductComponent2 = GetComponentByOrder(ProductComponents, 1);
            if (ProductComponent2 != null)
            {
                Product2 = (ProductModel)ProductComponent2.ConvertToObject(wishListCart);
            }

            // Each image/text pair keeps the same index in its own sorted list, so SimpleImageN
            // and SimpleTextN come from the Nth-lowest Id of each kind.
            Template3Model output = new Template3Model(MoveToWishListCommand, QuantityChangeCommand)
            {
                IsVisible = true,
                Title = title,
                SimpleImage1 = simpleImage1,
                SimpleText1 = simpleText1,
                SimpleImage2 = simpleImage2,
                SimpleText2 = simpleText2,
                Product1 = Product1,
                SimpleImage3 = simpleImage3,
                SimpleText3 = simpleText3,
                SimpleImage4=simpleImage4,
                SimpleText4 = simpleText4,
                Product2 = Product2
            };
            return output;
        }

        /// <summary>
        /// Template 4 reads three SimpleImage components (indexes 0 to 2), four SimpleText
        /// components (indexes 0 to 3) and two Product components (indexes 0 and 1), all by Id
        /// order, plus one Title by first match.
        /// </summary>
        Template4Model ConvertToTemplate4(System.Windows.Input.ICommand MoveToWishListCommand, System.Windows.Input.ICommand QuantityChangeCommand, ShoppingCartOutputDto wishListCart)
        {
            if (TemplateId != 4)
                return null;

            // Each list is built once and shared by every lookup below, so the sorting cost is
            // paid once per kind.
            List<Component> SimpleImageComponents = Components.Where(w =>w.ComponentIdEnum == ComponentEnum.SimpleImage).OrderBy(o => o.Id).ToList();
            List<Component> SimpleTextComponents = Components.Where(w=> w.ComponentIdEnum == ComponentEnum.SimpleText).OrderBy(o => o.Id).ToList();
            List<Component> ProductComponents = Components.Where(w=> w.ComponentIdEnum == ComponentEnum.Product).OrderBy(o => o.Id).ToList();

            string title = "";
            var titleComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Title).FirstOrDefault();
            if (titleComponent != null)
            {
                title = titleComponent.ConvertToObject(wishListCart).ToString();
            }

            string simpleImage1="";
            var simpleImage1Component = GetComponentByOrder(SimpleImageComponents, 0);
            if (simpleImage1Component != null)
            {
                simpleImage1 = simpleImage1Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText1 = "";
            var simpleText1Component = GetComponentByOrder(SimpleTextComponents, 0);
            if (simpleText1Component != null)
            {
                simpleText1 = simpleText1Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleImage2 = "";
            var simpleImage2Component = GetComponentByOrder(SimpleImageComponents, 1);
            if (simpleImage2Component != null)
            {
                simpleImage2 = simpleImage2Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText2 = "";
            var simpleText2Component = GetComponentByOrder(SimpleTextComponents, 1);
            if (simpleText2Component != null)
            {
                simpleText2 = simpleText2Component.ConvertToObject(wishListCart).ToString();
            }

            ProductModel Product1=null;
            var ProductComponent1 = GetComponentByOrder(ProductComponents, 0);
            if (ProductComponent1 != null)
            {
                Product1 = (ProductModel)ProductComponent1.ConvertToObject(wishListCart);
            }

            string simpleImage3 = "";
            // The third image is the last one this template reads, so a fourth SimpleImage
            // component has no slot and is ignored.
            var simpleImage3Component = GetComponentByOrder(SimpleImageComponents, 2);
            if (simpleImage3Component != null)
            {
                simpleImage3 = simpleImage3Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText3 = "";
            var simpleText3Component = GetComponentByOrder(SimpleTextComponents, 2);
            if (simpleText3Component != null)
            {
                simpleText3 = simpleText3Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText4 = "";
            // SimpleText index 3 fills SimpleText4. No image is read at index 3 here, unlike
            // template 3.
            var simpleText4Component = GetComponentByOrder(SimpleTextComponents, 3);
            if (simpleText4Component != null)
            {
                simpleText4 = simpleText4Component.ConvertToObject(wishListCart).ToString();
            }

            ProductModel Product2 = null;
            // Index 1 of the Id-sorted products fills Product2; with fewer than two products it
            // stays null.
            var ProductComponent2 = GetComponentByOrder(ProductComponents, 1);
            if (ProductComponent2 != null)
            {
                Product2 = (ProductModel)ProductComponent2.ConvertToObject(wishListCart);
            }

            // Products are placed after SimpleText3 and SimpleText4, matching the order in which
            // they were looked up above.
            Template4Model output = new Template4Model(MoveToWishListCommand, QuantityChangeCommand)
            {
                IsVisible = true,
                Title = title,
                SimpleText1 = simpleText1,
                SimpleImage1 = simpleImage1,
                SimpleText2 = simpleText2,
                SimpleImage2 = simpleImage2,
                SimpleText3 = simpleText3,
                Product1 = Product1,
                SimpleImage3 = simpleImage3,
                SimpleText4 = simpleText4,
                Product2 = Product2
            };
            return output;
        }
        /// <summary>
        /// Template 5 maps SimpleText indexes 0 to 3 onto SimpleText1 to SimpleText4, and Product
        /// indexes 0 to 2 onto Product1 to Product3. SimpleImage indexes 0, 1 and 2 go to
        /// SimpleImage1, SimpleImage3 and SimpleImage4. SimpleImage2 and SimpleImage5 are set to ""
        /// with no component read for them.
        /// </summary>
        Template5Model ConvertToTemplate5(System.Windows.Input.ICommand MoveToWishListCommand, System.Windows.Input.ICommand QuantityChangeCommand, ShoppingCartOutputDto wishListCart)
        {
            if (TemplateId != 5)
                return null;

            List<Component> SimpleImageComponents = Components.Where(w => w.ComponentIdEnum == ComponentEnum.SimpleImage).OrderBy(o => o.Id).ToList();
            List<Component> SimpleTextComponents = Components.Where(w => w.ComponentIdEnum == ComponentEnum.SimpleText).OrderBy(o => o.Id).ToList();
            // Up to three products are used here, all chosen by ascending Id.
            List<Component> ProductComponents = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Product).OrderBy(o => o.Id).ToList();

            string title = "";
            var titleComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Title).FirstOrDefault();
            if (titleComponent != null)
            {
                title = titleComponent.ConvertToObject(wishListCart).ToString();
            }

            string simpleText1 = "";
            var simpleText1Component = GetComponentByOrder(SimpleTextComponents, 0);
            if (simpleText1Component != null)
            {
                simpleText1 = simpleText1Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleImage1 = "";
            var simpleImage1Component = GetComponentByOrder(SimpleImageComponents, 0);
            if (simpleImage1Component != null)
            {
                simpleImage1 = simpleImage1Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleImage2 = "";

            string simpleText2 = "";
            var simpleText2Component = GetComponentByOrder(SimpleTextComponents, 1);
            if (simpleText2Component != null)
            {
                simpleText2 = simpleText2Component.ConvertToObject(wishListCart).ToString();
            }

            ProductModel Product1 = null;
            var ProductComponent1 = GetComponentByOrder(ProductComponents, 0);
            if (ProductComponent1 != null)
            {
                Product1 = (ProductModel)ProductComponent1.ConvertToObject(wishListCart);
            }

            string simpleImage3 = "";
            // The second image by Id goes into SimpleImage3. For example, images with Ids 3, 8, 20
            // give SimpleImage1 = Id 3, SimpleImage3 = Id 8 and SimpleImage4 = Id 20.
            var simpleImage3Component = GetComponentByOrder(SimpleImageComponents, 1);
            if (simpleImage3Component != null)
            {
                simpleImage3 = simpleImage3Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText3 = "";
            var simpleText3Component = GetComponentByOrder(SimpleTextComponents, 2);
            if (simpleText3Component != null)
            {
                simpleText3 = simpleText3Component.ConvertToObject(wishListCart).ToString();
            }

            ProductModel Product2 = null;
            var ProductComponent2 = GetComponentByOrder(ProductComponents, 1);
            if (ProductComponent2 != null)
            {
                Product2 = (ProductModel)ProductComponent2.ConvertToObject(wishListCart);
            }

            string simpleImage4 = "";
            // Index 2 is the third image by Id and fills SimpleImage4. A fourth SimpleImage
            // component is not read.
            var simpleImage4Component = GetComponentByOrder(SimpleImageComponents, 2);
            if (simpleImage4Component != null)
            {
                simpleImage4 = simpleImage4Component.ConvertToObject(wishListCart).ToString();
            }
            string simpleImage5 = "";

            string simpleText4 = "";
            var simpleText4Component = GetComponentByOrder(SimpleTextComponents, 3);
            if (simpleText4Component != null)
            {
                simpleText4 = simpleText4Component.ConvertToObject(wishListCart).ToString();
            }

            ProductModel Product3 = null;
            // Index 2 is the third product by Id; with fewer than three Product components,
            // Product3 stays null.
            var ProductComponent3 = GetComponentByOrder(ProductComponents, 2);
            if (ProductComponent3 != null)
            {
                Product3 = (ProductModel)ProductComponent3.ConvertToObject(wishListCart);
            }

            // Every value read above, plus the two fixed "" image slots, is copied into the model
            // together with IsVisible.
            Template5Model output = new Template5Model(MoveToWishListCommand, QuantityChangeCommand)
            {
                IsVisible = true,
                Title = title,
                SimpleText1 = simpleText1,
                SimpleImage1 = simpleImage1,
                SimpleImage2 = simpleImage2,
                SimpleText2 = simpleText2,
                Product1 = Product1,
                SimpleImage3 = simpleImage3,
                SimpleText3 = simpleText3,
                Product2 = Product2,
                SimpleImage4 = simpleImage4,
                SimpleImage5 = simpleImage5,
                SimpleText4 = simpleText4,
                Product3 = Product3
            };
            return output;
        }

        /// <summary>
        /// Template 6 reads two SimpleText components by Id order. It also reads one Title, one
        /// ImageText1, one SimpleImage and one Product, each by first match in array order.
        /// </summary>
        Template6Model ConvertToTemplate6(System.Windows.Input.ICommand MoveToWishListCommand, System.Windows.Input.ICommand QuantityChangeCommand, ShoppingCartOutputDto wishListCart)
        {
            if (TemplateId != 6)
                return null;

            // Only SimpleText is sorted here, because it is the only kind this template reads more
            // than once.
            List<Component> SimpleTextComponents = Components.Where(w=> w.ComponentIdEnum == ComponentEnum.SimpleText).OrderBy(o => o.Id).ToList();

            string title = "";
            var titleComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Title).FirstOrDefault();
            if (titleComponent != null)
            {
                title = titleComponent.ConvertToObject(wishListCart).ToString();
            }

            string simpleText1 = "";
            var simpleText1Component = GetComponentByOrder(SimpleTextComponents, 0);
            if (simpleText1Component != null)
            {
                simpleText1 = simpleText1Component.ConvertToObject(wishListCart).ToString();
            }

            // The variable starts as a fresh ImageTextComponent, so the three property reads in
            // the initializer below have an object even when no ImageText1 component exists. When
            // one does exist, the cast requires ConvertToObject to return an ImageTextComponent.
            ImageTextComponent ImageText1 = new ImageTextComponent();
            Component imageText1Component = Components.Where(w => w.ComponentIdEnum == ComponentEnum.ImageText1).FirstOrDefault();
            if (imageText1Component!=null)
            {
                ImageText1 = (ImageTextComponent)imageText1Component.ConvertToObject(wishListCart);
            }

            string simpleImage1 = "";
            // Unlike templates 1 to 5, the single image here is the first SimpleImage in array
            // order, not the lowest Id. With several SimpleImage components, the one listed first
            // in the JSON wins.
            Component simpleImage1Component = Components.Where(w => w.ComponentIdEnum == ComponentEnum.SimpleImage).FirstOrDefault();
            if (simpleImage1Component != null)
            {
                simpleImage1 = simpleImage1Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText2 = "";
            var simpleText2Component = GetComponentByOrder(SimpleTextComponents, 1);
            if (simpleText2Component != null)
            {
                simpleText2 = simpleText2Component.ConvertToObject(wishListCart).ToString();
            }

            ProductModel Product1 = null;
            // The single product is the first Product component in array order; any others are
            // ignored.
            Component productComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Product).FirstOrDefault();
            if (productComponent != null)
            {
                Product1 = (ProductModel)productComponent.ConvertToObject(wishListCart);
            }

            // The image-text component's background color, image and text are flattened into three
            // separate model properties.
            Template6Model output = new Template6Model(MoveToWishListCommand, QuantityChangeCommand)
            {
                IsVisible = true,
                Title = title,
                SimpleText1 = simpleText1,
                ImageText1_BackgroundColor = ImageText1.BackgroundColor,
                ImageText1_Image = ImageText1.Image,
                ImageText1_Text = ImageText1.Text,
                SimpleImage1 = simpleImage1,
                SimpleText2 = simpleText2,
                Product = Product1
            };
            return output;
        }

        /// <summary>
        /// Template 7 has the same shape as template 6 but reads ImageText4 in place of ImageText1.
        /// It takes two SimpleText components by Id order and everything else by first match.
        /// </summary>
        Template7Model ConvertToTemplate7(System.Windows.Input.ICommand MoveToWishListCommand, System.Windows.Input.ICommand QuantityChangeCommand, ShoppingCartOutputDto wishListCart)
        {
            if (TemplateId != 7)
                return null;

            List<Component> SimpleTextComponents = Components.Where(w=>w.ComponentIdEnum== ComponentEnum.SimpleText).OrderBy(o => o.Id).ToList();

            string title = "";
            var titleComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Title).FirstOrDefault();
            if (titleComponent != null)
            {
                title = titleComponent.ConvertToObject(wishListCart).ToString();
            }

            string simpleText1 = "";
            var simpleText1Component = GetComponentByOrder(SimpleTextComponents, 0);
            if (simpleText1Component != null)
            {
                simpleText1 = simpleText1Component.ConvertToObject(wishListCart).ToString();
            }

            // As in template 6, a fresh ImageTextComponent stands ready so the initializer can
            // read its fields when no ImageText4 component is present.
            ImageTextComponent ImageText4 = new ImageTextComponent();
            Component imageText4Component = Components.Where(w => w.ComponentIdEnum == ComponentEnum.ImageText4).FirstOrDefault();
            if (imageText4Component != null)
            {
                ImageText4 = (ImageTextComponent)imageText4Component.ConvertToObject(wishListCart);
            }

            string simpleImage1 = "";
            // The first SimpleImage in array order is used, not the lowest Id.
            Component simpleImage1Component = Components.Where(w => w.ComponentIdEnum == ComponentEnum.SimpleImage).FirstOrDefault();
            if (simpleImage1Component != null)
            {
                simpleImage1 = simpleImage1Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText2 = "";
            // Index 1 is the second-lowest SimpleText Id, which fills SimpleText2. With a single
            // SimpleText component, SimpleText2 stays "".
            var simpleText2Component = GetComponentByOrder(SimpleTextComponents, 1);
            if (simpleText2Component != null)
            {
                simpleText2 = simpleText2Component.ConvertToObject(wishListCart).ToString();
            }

            ProductModel Product1 = null;
            Component productComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Product).FirstOrDefault();
            if (productComponent != null)
            {
                Product1 = (ProductModel)productComponent.ConvertToObject(wishListCart);
            }

            // ImageText4's three fields become ImageText4_BackgroundColor, ImageText4_Image and
            // ImageText4_Text on the model.
            Template7Model output = new Template7Model(MoveToWishListCommand, QuantityChangeCommand)
            {
                IsVisible = true,
                Title = title,
                SimpleText1 = simpleText1,
                ImageText4_BackgroundColor = ImageText4.BackgroundColor,
                ImageText4_Image = ImageText4.Image,
                ImageText4_Text = ImageText4.Text,
                SimpleImage1 = simpleImage1,
                SimpleText2 = simpleText2,
                Product = Product1
            };
            return output;
        }

        /// <summary>
        /// Template 8 reads two SimpleImage components by Id order. It also reads one Title, one
        /// ImageText5, one SimpleText and one Product, each by first match in array order.
        /// </summary>
        Template8Model ConvertToTemplate8(System.Windows.Input.ICommand MoveToWishListCommand, System.Windows.Input.ICommand QuantityChangeCommand, ShoppingCartOutputDto wishListCart)
        {
            if (TemplateId != 8)
                return null;

            List<Component> SimpleImageComponents = Components.Where(w=> w.ComponentIdEnum == ComponentEnum.SimpleImage).OrderBy(o => o.Id).ToList();

            string title = "";
            var titleComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Title).FirstOrDefault();
            if (titleComponent != null)
            {
                title = titleComponent.ConvertToObject(wishListCart).ToString();
            }
            // A fresh ImageTextComponent stands in when no ImageText5 component exists, so the
            // initializer always has an object to read.
            ImageTextComponent ImageText5 = new ImageTextComponent();
            Component imageText5Component = Components.Where(w => w.ComponentIdEnum == ComponentEnum.ImageText5).FirstOrDefault();
            if (imageText5Component != null)
            {
                ImageText5 = (ImageTextComponent)imageText5Component.ConvertToObject(wishListCart);
            }

            string simpleImage1 = "";
            var simpleImage1Component = GetComponentByOrder(SimpleImageComponents, 0);
            if (simpleImage1Component != null)
            {
                simpleImage1 = simpleImage1Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText1 = "";
            // Here SimpleText is the single-use kind, so the first in array order is used rather
            // than the lowest Id.
            Component simpleText1Component = Components.Where(w => w.ComponentIdEnum == ComponentEnum.SimpleText).FirstOrDefault();
            if (simpleText1Component != null)
            {
                simpleText1 = simpleText1Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleImage2 = "";
            // Index 1 is the second-lowest image Id, which fills SimpleImage2; with one image it
            // stays "".
            var simpleImage2Component = GetComponentByOrder(SimpleImageComponents, 1);
            if (simpleImage2Component != null)
            {
                simpleImage2 = simpleImage2Component.ConvertToObject(wishListCart).ToString();
            }

            ProductModel Product = null;
            Component productComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Product).FirstOrDefault();
            if (productComponent != null)
            {
                Product = (ProductModel)productComponent.ConvertToObject(wishListCart);
            }

            // Only the Image and Text of ImageText5 are copied into this model; its
            // BackgroundColor is not used.
            Template8Model output = new Template8Model(MoveToWishListCommand, QuantityChangeCommand)
            {
                IsVisible = true,
                Title = title,
                ImageText5_Image = ImageText5.Image,
                ImageText5_Text = ImageText5.Text,
                SimpleImage1 = simpleImage1,
                SimpleText1 = simpleText1,
                SimpleImage2 = simpleImage2,
                Product = Product
            };
            return output;
        }

        /// <summary>
        /// Template 9 reads two SimpleImage components by Id order. It also reads one Title, one
        /// SimpleText, one TextLines1 and one Product, each by first match in array order.
        /// </summary>
        Template9Model ConvertToTemplate9(System.Windows.Input.ICommand MoveToWishListCommand, System.Windows.Input.ICommand QuantityChangeCommand, ShoppingCartOutputDto wishListCart)
        {
            if (TemplateId != 9)
                return null;

            List<Component> SimpleImageComponents = Components.Where(w=> w.ComponentIdEnum == ComponentEnum.SimpleImage).OrderBy(o => o.Id).ToList();


            string title = "";
            var titleComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Title).FirstOrDefault();
            if (titleComponent != null)
            {
                title = titleComponent.ConvertToObject(wishListCart).ToString();
            }

            string simpleImage1 = "";
            var simpleImage1Component = GetComponentByOrder(SimpleImageComponents, 0);
            if (simpleImage1Component != null)
            {
                simpleImage1 = simpleImage1Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText1 = "";
            // SimpleText is taken by first match in array order, as in template 8.
            Component simpleText1Component = Components.Where(w => w.ComponentIdEnum == ComponentEnum.SimpleText).FirstOrDefault();
            if (simpleText1Component != null)
            {
                simpleText1 = simpleText1Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleImage2 = "";
            var simpleImage2Component = GetComponentByOrder(SimpleImageComponents, 1);
            if (simpleImage2Component != null)
            {
                simpleImage2 = simpleImage2Component.ConvertToObject(wishListCart).ToString();
            }

            string textLines1 = "";
            // TextLines1 is read only by this template. If it is absent, TextLines1 stays "".
            Component textLines1Component = Components.Where(w => w.ComponentIdEnum == ComponentEnum.TextLines1).FirstOrDefault();
            if (textLines1Component != null)
            {
                textLines1 = textLines1Component.ConvertToObject(wishListCart).ToString();
            }

            ProductModel Product = null;
            // The product is the first Product component in array order; without one, Product
            // stays null.
            Component productComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Product).FirstOrDefault();
            if (productComponent != null)
            {
                Product = (ProductModel)productComponent.ConvertToObject(wishListCart);
            }

            // The model's properties follow the lookup order above: image, text, image,
            // TextLines1, then the product.
            Template9Model output = new Template9Model(MoveToWishListCommand, QuantityChangeCommand)
            {
                IsVisible = true,
                Title = title,
                SimpleImage1 = simpleImage1,
                SimpleText1 = simpleText1,
                SimpleImage2 = simpleImage2,
                TextLines1 = textLines1,
                Product = Product
            };
            return output;
        }

        /// <summary>
        /// Template 10 reads two SimpleImage components by Id order. It also reads one Title, one
        /// SimpleText, one TextLines3 and one Product, each by first match in array order.
        /// </summary>
        Template10Model ConvertToTemplate10(System.Windows.Input.ICommand MoveToWishListCommand, System.Windows.Input.ICommand QuantityChangeCommand, ShoppingCartOutputDto wishListCart)
        {
            if (TemplateId != 10)
                return null;

            List<Component> SimpleImageComponents = Components.Where(w => w.ComponentIdEnum == ComponentEnum.SimpleImage).OrderBy(o => o.Id).ToList();


            string title = "";
            var titleComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Title).FirstOrDefault();
            if (titleComponent != null)
            {
                title = titleComponent.ConvertToObject(wishListCart).ToString();
            }

            string simpleImage1 = "";
            var simpleImage1Component = GetComponentByOrder(SimpleImageComponents, 0);
            if (simpleImage1Component != null)
            {
                simpleImage1 = simpleImage1Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleText1 = "";
            // The first SimpleText in array order is used; any further SimpleText components are
            // ignored.
            Component simpleText1Component = Components.Where(w => w.ComponentIdEnum == ComponentEnum.SimpleText).FirstOrDefault();
            if (simpleText1Component != null)
            {
                simpleText1 = simpleText1Component.ConvertToObject(wishListCart).ToString();
            }

            string textLines3 = "";
            // TextLines3 is read only by this template and sits between the text and the second
            // image in the model.
            Component textLines3Component = Components.Where(w => w.ComponentIdEnum == ComponentEnum.TextLines3).FirstOrDefault();
            if (textLines3Component != null)
            {
                textLines3 = textLines3Component.ConvertToObject(wishListCart).ToString();
            }

            string simpleImage2 = "";
            // Index 1 is the second-lowest SimpleImage Id. With a single image, SimpleImage2 stays
            // "".
            var simpleImage2Component = GetComponentByOrder(SimpleImageComponents, 1);
            if (simpleImage2Component != null)
            {
                simpleImage2 = simpleImage2Component.ConvertToObject(wishListCart).ToString();
            }

            ProductModel Product = null;
            // The product comes from the first Product component in array order and stays null
            // when there is none.
            Component productComponent = Components.Where(w => w.ComponentIdEnum == ComponentEnum.Product).FirstOrDefault();
            if (productComponent != null)
            {
                Product = (ProductModel)productComponent.ConvertToObject(wishListCart);
            }

            // As in every converter, the command arguments go to the constructor, and unmatched
            // components leave "" or null in the model.
            Template10Model output = new Template10Model(MoveToWishListCommand, QuantityChangeCommand)
            {
                IsVisible = true,
                Title = title,
                SimpleImage1 = simpleImage1,
                SimpleText1 = simpleText1,
                TextLines3 = textLines3,
                SimpleImage2 = simpleImage2,
                Product = Product
            };
            return output;
        }
    }
}
