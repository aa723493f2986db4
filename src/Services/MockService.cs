/*
 * Builds two fixed magazine issues as flat lists of MagazineTemplateModel entries. The entries
 * pair hard-coded Greek copy and image names with products taken from a caller-supplied catalog by
 * exact SKU match. Each private page builder returns the entries of one page, all carrying the
 * same zero-based pageIndex and each filling a single TemplateN layout object. The two public
 * methods read the wish list once and call their page builders in ascending page order. They then
 * concatenate the results, so each returned list is grouped and ordered by pageIndex. The two
 * ICommand instances and the wish-list object are shared by every template and product model built
 * in one call.
 */
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Model.Catalog;
using DALDELIO.Model.Magazine;
using DALDELIO.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace DALDELIO.Services
{
    /// <summary>
    /// Holds no state of its own besides the settable unityOfServices property. Each public call
    /// rebuilds every entry from scratch, so two calls with the same arguments return distinct
    /// lists holding distinct template and product models. Nothing from an earlier build is cached
    /// or reused, and the only outside data read during a build is the products argument and one
    /// wish-list read per call.
    /// </summary>
    public class MockService : Interfaces.IMockService
    {
        /// <summary>
        /// Publicly settable property of type IUnityOfServices. The parameterless constructor does
        /// not assign it, so it stays null until the owner sets it after construction. The page
        /// builders below get all their inputs from their parameters and from the wish-list read
        /// done by the public methods.
        /// </summary>
        public IUnityOfServices unityOfServices { get; set; }
        /// <summary>
        /// Takes no arguments and sets no fields, so an instance can be created anywhere without
        /// setup. All work happens inside the two public builders, which can be called in any order
        /// and any number of times on the same instance.
        /// </summary>
        public MockService()
        {
        }

        #region Magazine Pages

        /// <summary>
        /// First page of the demo issue (pageIndex 0): a single Template2 entry whose product slot
        /// is filled with the catalog item whose SKU is exactly "96616". The returned list always
        /// holds one element whether or not the SKU is found, because the entry is added
        /// unconditionally. A missing product only means the ProductModel constructor receives null
        /// in place of a DTO; the copy and images are set regardless.
        /// </summary>
        List<MagazineTemplateModel> GetPage1(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            // A fresh list is created on every call. The public builder merges it into the full
            // magazine with AddRange, so this list is not kept after the method returns, and later
            // calls never see entries from earlier ones.
            var page1 = new List<MagazineTemplateModel>();

            // Zero-based page number. GetPage2 also keeps it in a local, while later demo builders
            // write the literal directly, so page N of the demo issue always carries pageIndex
            // N-1; for example, GetPage7 uses 6.
            var magazineIndex = 0;

            // Where drops null elements first, so reading w.SKU in the FirstOrDefault predicate
            // cannot throw on a null slot in the list. The comparison is C# string equality, which
            // is ordinal and case-sensitive, so " 96616" or "96616 " would not match. If several
            // items share the SKU, the earliest in list order wins; if none matches, the result is
            // null. A null products list makes Where throw ArgumentNullException here, before any
            // page is built.
            var productwintro = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "96616");

            // Template2 layout: Title, three SimpleText blocks, two SimpleImage names and one
            // Product. Both ICommand arguments go straight into the template constructor, so every
            // template in one build shares the same two command instances. The text blocks carry
            // <br> and <b> tags as literal characters inside the strings; turning them into
            // formatting is left to whatever consumes the model.
            page1.Add(new MagazineTemplateModel
            {
                pageIndex = magazineIndex,

                Template2 = new Model.Magazine.Template2Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΠΟΛΑΥΣΤΕ ΤΟ ΚΑΛΟΚΑΙΡΙ ΣΙΓΟΥΡΑ ΠΡΟΣΤΑΤΕΥΜΕΝΟΙ!",

                    SimpleText1 = @"Aυτό τον μήνα,
                    που ακόμη η επιδερμίδα  είναι ανοιχτόχρωμη,
                    χρησιμοποιήστε την Αντηλιακή Λοσιόν SPF 50 σε πρόσωπο και σώμα.Στις βόλτες,
                    στα σπορ, στα ψώνια και στη θάλασσα,
                    χρησιμοποιήστε το ΝΕΟ Αντηλιακό Γαλάκτωμα
                    σε Σπρέι SPF 30 για εύκολη εφαρμογή κάθε στιγμή.Μετά την έκθεση στον ήλιο ανακουφίστε την επιδερμίδα σας με το After Sun με τη δύναμη της Aloe Vera
                    και του βιολογικού εκχυλίσματος ανανά.",

                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURESALONI1NO1.jpg",

                    SimpleText2 = @"Το Aloe Vera Sun Care Σετ Ιουνίου περιλαμβάνει <br>
                                    το Αντηλιακό Γαλάκτωμα σε Σπρέι SPF 30,
                                    την Αντηλιακή Λοσιόν SPF 50 <br>
                                    και την After Sun Κρέμα - Gel. <br>
                                    <b>Μαζί με το Σετ, παίρνετε Δώρο την DALDELIO Τσάντα Θαλάσσης.</b>",

                    SimpleImage2 = "DALDELIO.Resources.MockData.PICTURESALONI1NO2.jpg",

                    SimpleText3 = @"<b>Aloe Vera Sun Care Σετ Ιουνίου <br>
                                    + Δώρο DALDELIO Τσάντα Θαλάσσης</b>",

                    Product = new Model.Catalog.ProductModel(productwintro, wishListCart)
                }
            });



            // One entry. GetMagazineTemplateAllDemoData appends this list first, so the entry
            // becomes element 0 of the demo result.
            return page1;

        }

        /// <summary>
        /// Demo page two (pageIndex 1): two Template1 entries sharing one Title string, the first
        /// bound to SKU "23107" and the second to SKU "20835". Each product is looked up just
        /// before the entry that uses it. The order of the two entries in the result is the order
        /// of the Add calls, not anything derived from the products.
        /// </summary>
        List<MagazineTemplateModel> GetPage2(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page2 = new List<MagazineTemplateModel>();

            // Read by both entries, so they share pageIndex 1; changing this one value moves the
            // whole page.
            var magazineIndex = 1;

            // First scan of the catalog for this page. Like every lookup in this class it yields
            // null instead of throwing when the SKU is absent from a non-null list.
            var productwin1 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "23107");
            // Template1 layout: Title, SimpleImage1, TextLines2, SimpleText1, SimpleImage2,
            // SimpleText2 and one Product. TextLines2 here is a regular, non-verbatim literal, so
            // each \n escape becomes a real newline character, and the run of spaces written after
            // it is part of the value too.
            page2.Add(new MagazineTemplateModel
            {
                pageIndex = magazineIndex,

                Template1 = new Model.Magazine.Template1Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΝΤΗΛΙΑΚΗ ΠΡΟΣΤΑΣΙΑ & ΠΕΡΙΠΟΙΗΣΗ <br> ΓΙΑ ΜΙΚΡΟΥΣ & ΜΕΓΑΛΟΥΣ",

                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURESALONI2NO1.jpg",

                    TextLines2 = "<b>Ποδήλατο, περπάτημα, κολύμπι… <br>\n                                   Όποια κι αν είναι η αγαπημένη μας υπαίθρια δραστηριότητα,\n                                   η επαφή με τη φύση μας φτιάχνει τη διάθεση και μας αναζωογονεί.</b>",

                    SimpleText1 = @"Δημιουργήσαμε για εσάς πρακτικά σετ <br>
                                    με προϊόντα που σας βοηθούν να διατηρείτε <br>
                                    την καλή σας διάθεση και να απολαμβάνετε <br>
                                    το καλοκαίρι στο έπακρο: <br>
                                    Αντηλιακή προστασία, αναζωογόνηση <br>
                                    και ενυδάτωση για την επιδερμίδα.",

                    SimpleImage2 = "DALDELIO.Resources.MockData.PICTURESALONI2NO2.jpg",

                    SimpleText2 = @"<b>DALDELIO ALOE VIA Aloe Vera Sun Care Σετ</b><br>
                                        Ισχυρή αντηλιακή προστασία στην παραλία,
                                        διασκέδαση & περιποίηση στο μπάνιο!",

                    Product = new Model.Catalog.ProductModel(productwin1, wishListCart)
                }
            });

            // Looked up separately from productwin1. SKU "20835" is also requested by
            // GetJulePage5, and each build wraps the DTO it finds in its own new ProductModel, so
            // the two issues never share a product model object.
            var productwin2 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20835");

            // Second Template1 entry with the same Title string as the first. Its SimpleText1 is a
            // verbatim literal spanning many source lines: every line break and the leading
            // indentation of each following line are stored in the string. Re-indenting this block
            // in the editor therefore changes the text that is delivered to the template.
            page2.Add(new MagazineTemplateModel
            {
                pageIndex = magazineIndex,

                Template1 = new Model.Magazine.Template1Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΝΤΗΛΙΑΚΗ ΠΡΟΣΤΑΣΙΑ & ΠΕΡΙΠΟΙΗΣΗ <br> ΓΙΑ ΜΙΚΡΟΥΣ & ΜΕΓΑΛΟΥΣ",

                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURESALONI3NO3.jpg",

                    TextLines2 = "<b>To limited edition Aloe Vera Summer Bag είναι ένα πρακτικό Σετ \n                                        που συνδυάζει αντηλιακή προστασία, αναζωογόνηση \n                                        και ενυδάτωση για την επιδερμίδα. \n                                        Περιλαμβάνει την Αντηλιακή Λοσιόν SPF 30, \n                                        το Ενυδατικό Συμπυκνωμένο Gel και το Σπρέι Άμεσης Δράσης \n                                         σε ένα πρακτικό νεσεσέρ.</b>",

                    SimpleText1 = @"1. Αντηλιακή προστασία Aloe Vera <br> Αντηλιακή Λοσιόν SPF 30:<br>
                                    Λοσιόν για ελαφρώς μαυρισμένες επιδερμίδες, 
                                    με 40% Aloe Vera και βιολογικό εκχύλισμα ανανά. <br><br>
                                    2. Αναζωογόνηση Aloe Vera <br> Σπρέι Άμεσης Δράσης:<br>
                                    Απαλό σπρέι για όλο το σώμα, με 83% Aloe Vera,
                                    12 εκχυλίσματα βοτάνων και κερί μέλισσας (πρόπολη)<br><br>
                                    3.Ενυδάτωση Aloe Vera Ενυδατικό Συμπυκνωμένο Gel:<br>
                                    Δροσιστικό gel για την ξηρή, ερεθισμένη επιδερμίδα
                                    με εξαιρετικά υψηλή περιεκτικότητα σε Aloe Vera gel (90%) <br><br>
                                    4.Πρακτικό νεσεσέρ:<br>
                                    Μεταφέρετε παντού μαζί σας τα 3 προϊόντα,
                                    χάρη στο πρακτικό νεσεσέρ.",

                    TextBrackets = @"",

                    SimpleImage2 = "DALDELIO.Resources.MockData.PICTURESALONI3NO4-01.jpg",

                    SimpleText2 = "<b>DALDELIO ALOE VIA Aloe Aloe Vera Summer Bag <br> Limited edition</b>",

                    Product = new Model.Catalog.ProductModel(productwin2, wishListCart)
                }
            });


            // Two entries, both with pageIndex 1. In the demo result they follow the single entry
            // from GetPage1.
            return page2;

        }

        /// <summary>
        /// Demo page three (pageIndex 2, written as a literal): three entries with one shared Title
        /// string. A Template9 entry with one product ("23115") comes first, followed by two
        /// Template4 entries with two products each ("23113" and "23116", then "23110" and
        /// "23112"). Five lookups run in total, and an entry whose products are missing from the
        /// catalog still stays in the list with null passed on for them.
        /// </summary>
        List<MagazineTemplateModel> GetPage3(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page3 = new List<MagazineTemplateModel>();

            // Feeds the Template9 entry only. Variable names such as productwin31 are reused with
            // different SKUs in other builders, so read each method's own lookups rather than
            // matching products by variable name.
            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "23115");
            // Template9 layout: Title, SimpleImage1, SimpleText1, SimpleImage2, TextLines1 and one
            // Product. TextLines1 closes each short phrase with an explicit <br>, and the source
            // newlines inside the verbatim literal remain in the value alongside those tags.
            page3.Add(new MagazineTemplateModel
            {
                pageIndex = 2,

                Template9 = new Model.Magazine.Template9Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΝΤΗΛΙΑΚΗ ΠΡΟΣΤΑΣΙΑ & ΠΕΡΙΠΟΙΗΣΗ <br> ΓΙΑ ΜΙΚΡΟΥΣ & ΜΕΓΑΛΟΥΣ",

                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURESALONI3ΑNO1.jpg",

                    SimpleText1 = @"Όσο ευχάριστο κι αν είναι το άγγιγμα του ήλιου,
                                    μην ξεχνάτε ότι η κατάλληλη αντηλιακή προστασία
                                    είναι απολύτως απαραίτητη,
                                    σε συνδυασμό
                                    με την αναζωογονητική after - sun περιποίηση!",

                    SimpleImage2 = "DALDELIO.Resources.MockData.PICTURESALONI3ΑNO2NEW.jpg",

                    TextLines1 = @"<b>Aloe Vera Αντηλιακό Γαλάκτωμα <br>
                                    σε Σπρέι SPF 30</b><br>
                                    Προστατεύει την ελαφρώς<br>
                                    μαυρισμένη επιδερμίδα<br>
                                    από τις ακτίνες UVA & UVB,<br>
                                    χαρίζει εντατική ενυδάτωση<br>
                                    καταπραΰνει και δροσίζει.<br>
                                    Με 40 % Aloe Vera και<br>
                                    βιολογικό εκχύλισμα ανανά.<br>
                                    Ιδανικό για χρήση καθ' οδόν.",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)
                }

            });

            // Both products of the next Template4 entry are fetched before it is built: "23113"
            // fills Product1 and the following lookup, "23116", fills Product2.
            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "23113");
            // A separate pass over products for the same entry. The two lookups are independent,
            // so a missing item here leaves Product2 built from null while Product1 can still
            // receive a DTO.
            var productwin33 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "23116");
            // Template4 layout: Title, SimpleText1 through SimpleText4, SimpleImage1 through
            // SimpleImage3, Product1 and Product2. In this initializer, SimpleImage2 and
            // SimpleText3 are assigned just before Product1, and SimpleImage3 and SimpleText4 just
            // before Product2. Keep that pairing in mind when swapping which SKU goes into which
            // slot.
            page3.Add(new MagazineTemplateModel
            {
                pageIndex = 2,

                Template4 = new Model.Magazine.Template4Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΝΤΗΛΙΑΚΗ ΠΡΟΣΤΑΣΙΑ & ΠΕΡΙΠΟΙΗΣΗ <br> ΓΙΑ ΜΙΚΡΟΥΣ & ΜΕΓΑΛΟΥΣ",

                    SimpleText1 = @"<b>Κάθε τύπος επιδερμίδας έχει διαφορετικές 
                                    ανάγκες αντηλιακής προστασίας. Από την ευαίσθητη
                                    έως και τη μαυρισμένη επιδερμίδα, τα DALDELIO ALOE VIA
                                    Προϊόντα Αντηλιακής Προστασίας προσφέρουν 
                                    περιποίηση και προστασία σε όλη την οικογένεια.</b>",

                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURESALONI3ΒNO1.jpg",

                    SimpleText2 = @"Λοσιόν που απορροφάται γρήγορα, <br> με SPF 50,
                                    40% Aloe Vera και βιολογικό εκχύλισμα ανανά.
                                    Για την ανοιχτόχρωμη, ευαίσθητη επιδερμίδα.",

                    SimpleImage2 = "DALDELIO.Resources.MockData.PICTURESALONI3ΒNO2.jpg",

                    SimpleText3 = "<b>Aloe Vera Αντηλιακή Λοσιόν SPF 50</b>",

                    Product1 = new Model.Catalog.ProductModel(productwin32, wishListCart),

                    SimpleImage3 = "DALDELIO.Resources.MockData.PICTURESALONI3ΒNO3.jpg",

                    SimpleText4 = @"<b>Aloe Vera  Κρέμα-Gel After Sun</b><br>
                                    Ανάλαφρη και δροσιστική κρέμα-gel για όλο το σώμα, 
                                    με 70% gel Aloe Vera, βιολογικό εκχύλισμα ανανά 
                                    και τεχνολογία με μικροσταγονίδια νερού. 
                                    Εντατική ενυδάτωση και δροσιστική αίσθηση 
                                    φρεσκάδας κατά την εφαρμογή.",

                    Product2 = new Model.Catalog.ProductModel(productwin33, wishListCart)
                }

            });

            // Second Template4 entry on this page: "23110" becomes Product1 and the next lookup,
            // "23112", becomes Product2.
            var productwin41 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "23110");
            var productwin42 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "23112");
            // Same Title and Template4 layout as the previous entry. Product names appear in bold
            // inside the text blocks rather than in a field of their own. Here SimpleText3 names
            // the first product and SimpleText4 ends with the second product's name, whereas the
            // previous entry's SimpleText4 starts with it.
            page3.Add(new MagazineTemplateModel
            {
                pageIndex = 2,

                Template4 = new Model.Magazine.Template4Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΝΤΗΛΙΑΚΗ ΠΡΟΣΤΑΣΙΑ & ΠΕΡΙΠΟΙΗΣΗ <br> ΓΙΑ ΜΙΚΡΟΥΣ & ΜΕΓΑΛΟΥΣ",

                    SimpleText1 = @"<b>Τα προϊόντα Aloe Vera Sun έχουν 
                                    αδιάβροχη σύνθεση χωρίς τεχνητές χρωστικές! 
                                    Η Aloe Vera που περιλαμβάνουνε 
                                    χαρίζει ενυδάτωση, δροσιά, 
                                    καταπράυνση και αναζωογόνηση 
                                    στην απαιτητική επιδερμίδα.</b>",

                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURESALONI3ΒNO4.jpg",

                    SimpleText2 = @"Ανάλαφρο γαλάκτωμα-σπρέι, <br>
                                    με 40% Aloe Vera και βιολογικό εκχύλισμα ανανά. Εφαρμόζεται πριν <br> την έκθεση στον ήλιο <br>
                                    και μετά το κολύμπι. <br>
                                    Για την ευαίσθητη παιδική επιδερμίδα.",

                    SimpleImage2 = "DALDELIO.Resources.MockData.PICTURESALONI3ΒNO5.jpg",

                    SimpleText3 = "<b>Aloe Vera Kids Αντηλιακό <br> Γαλάκτωμα - Σπρέι SPF 50</b>",

                    Product1 = new Model.Catalog.ProductModel(productwin41, wishListCart),

                    SimpleImage3 = "DALDELIO.Resources.MockData.PICTURESALONI3ΒNO6.jpg",

                    SimpleText4 = @"Η DALDELIO ALOE VIA Aloe Vera <br>
                                    Αντηλιακή Λοσιόν με SPF 30 <br>
                                    απορροφάται γρήγορα <br>
                                    και προστατεύει πρόσωπο και <br>
                                    σώμα από την ακτινοβολία UVA & UVB. <br>
                                    Αξιόπιστη αντηλιακή προστασία για <br>
                                    τις βόλτες στην πόλη και την παραλία. <br>
                                    <b>Aloe Vera Αντηλιακή Λοσιόν SPF 30</b>",

                    Product2 = new Model.Catalog.ProductModel(productwin42, wishListCart)
                }

            });


            // Three entries, all with pageIndex 2. In the demo result they follow the two entries
            // from GetPage2.
            return page3;

        }

        /// <summary>
        /// Demo page four (pageIndex 3): a Template7 entry for "20849", a Template3 entry pairing
        /// "20846" and "20845", and a Template10 entry for "20847", all under one Title. The same
        /// four SKUs appear again in GetJulePage6, where they are spread over a Template5 entry and
        /// a Template10 entry instead.
        /// </summary>
        List<MagazineTemplateModel> GetPage4(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page4 = new List<MagazineTemplateModel>();

            // Named productwin41 although it feeds the first entry of page four; the digits in
            // these variable names do not encode page or position.
            var productwin41 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20849");

            // Template7 layout: Title, SimpleText1, an ImageText4 group of three fields
            // (BackgroundColor as a #RRGGBB hex string, Image and Text), then SimpleImage1,
            // SimpleText2 and one Product. Every Template7 entry in both issues sets
            // ImageText4_BackgroundColor to white, written either as "#ffffff" or "#FFFFFF"; hex
            // digits are case-insensitive, so both forms name the same color.
            page4.Add(new MagazineTemplateModel
            {
                pageIndex = 3,

                Template7 = new Model.Magazine.Template7Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΜΕ ΤΗ ΔΥΝΑΜΗ ΤΩΝ ΦΡΟΥΤΩΝ",

                    SimpleText1 = @"<b>Mετά την έκθεση στον ήλιο. <br>
                                    Η επιδερμίδα έχει ανάγκη από εντατική περιποίηση 
                                    με συστατικά υψηλής ποιότητας και
                                    αποτελεσματικότητας, τα οποία ενυδατώνουν, 
                                    θρέφουν, καταπραΰνουν και 
                                    υποστηρίζουν την διαδικασία αναζωογόνησης</b>",

                    ImageText4_BackgroundColor = "#ffffff",
                    ImageText4_Image = "DALDELIO.Resources.MockData.PICTURESALONI4NO1.jpg",
                    ImageText4_Text = @"Απολαύστε μια αίσθηση 
                                         εντατικής ενυδάτωσης: 
                                        Το limited edition Aloe Vera 
                                        Exotic Frangipani Σετ 
                                        περιλαμβάνει την Μπάρα Καθαρισμού 
                                        για Μαλλιά & Σώμα καθαρίζει
                                        απαλά και χαρίζει ενυδάτωση. 
                                        Περιποιηθείτε εντατικά 
                                        την επιδερμίδα 
                                         μετά την έκθεση στον ήλιο 
                                        με το ανάλαφρο 
                                         Έλαιο/Σπρέι Σώματος 2 Φάσεων. 
                                        Με Aloe Vera, πολύτιμα έλαια, 
                                        βιολογικό εκχύλισμα ακτινίδιου 
                                         και εξωτικό άρωμα πλουμέριας.",

                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURESALONI4NO2.jpg",

                    SimpleText2 = "<b>DALDELIO ALOE VIA Aloe Vera <br>\n                                    Exotic Frangipani Σετ Limited edition</b>",

                    Product = new Model.Catalog.ProductModel(productwin41, wishListCart)
                }
            });


            // Fetched before the Template3 entry; "20846" fills Product1.
            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20846");
            // Fills Product2. In GetJulePage6 the same two SKUs are assigned the other way round:
            // "20845" goes to Product1 and "20846" to Product2.
            var productwin33 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20845");
            // Template3 layout: Title, SimpleImage1 to SimpleImage4, SimpleText1 to SimpleText4,
            // Product1 and Product2. Each product has two images and two text blocks assigned
            // before it in the initializer. The image names on this entry carry an extra SALONI4
            // segment after MockData that the first entry of the same page does not have, so names
            // copied between entries must keep their own segments.
            page4.Add(new MagazineTemplateModel
            {
                pageIndex = 3,

                Template3 = new Model.Magazine.Template3Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΜΕ ΤΗ ΔΥΝΑΜΗ ΤΩΝ ΦΡΟΥΤΩΝ",

                    SimpleImage1 = "DALDELIO.Resources.MockData.SALONI4.PICTURESALONI4NO5.jpg",

                    SimpleText1 = @"Το Aloe Vera Exotic Frangipani <br>
                                    Έλαιο / Σπρέι Σώματος 2 Φάσεων <br>
                                    είναι ένα limited edition προϊόν <br>
                                    που περιποιείται την επιδερμίδα <br>
                                    η οποία έχει ταλαιπωρηθεί <br>
                                    από την έκθεση στον ήλιο. <br>
                                    Περιέχει Aloe Vera,πολύτιμα έλαια <br>
                                     και βιολογικό εκχύλισμα ακτινίδιου.",

                    SimpleImage2 = "DALDELIO.Resources.MockData.SALONI4.PICTURESALONI4NO6.jpg",

                    SimpleText2 = @"<b>DALDELIO ALOE VIA Aloe Vera <br>
                                        Exotic FRANGIPANI <br>
                                        Ελαιο / Σπρέι Σώματος <br>
                                        2 Φάσεων Limited Edition</b>",

                    Product1 = new Model.Catalog.ProductModel(productwin32, wishListCart),

                    SimpleImage3 = "DALDELIO.Resources.MockData.SALONI4.PICTURESALONI4NO7.jpg",

                    SimpleText3 = @"Η Μπάρα Καθαρισμού για Μαλλιά & Σώμα <br>
                                    είναι ένα limited edition προϊόν <br>
                                    για τον απαλό καθαρισμό <br>
                                    της επιδερμίδας και των μαλλιών, <br>
                                    με υπέροχο άρωμα πλουμέριας.",

                    SimpleImage4 = "DALDELIO.Resources.MockData.SALONI4.PICTURESALONI4NO8.jpg",

                    SimpleText4 = @"<b>DALDELIO ALOE VIA Aloe Vera <br>
                                    Exotic FRANGIPANI <br>
                                    Μπάρα Καθαρισμού <br>
                                    για Μαλλιά & Σώμα</b>",

                    Product2 = new Model.Catalog.ProductModel(productwin33, wishListCart)
                }

            });

            // The single product of the closing Template10 entry.
            var productwin51 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20847");
            // Template10 layout: Title, SimpleImage1, SimpleText1, TextLines3, SimpleImage2 and
            // one Product. SimpleText1 carries the description and TextLines3 the bold product
            // name block.
            page4.Add(new MagazineTemplateModel
            {
                pageIndex = 3,

                Template10 = new Model.Magazine.Template10Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΜΕ ΤΗ ΔΥΝΑΜΗ ΤΩΝ ΦΡΟΥΤΩΝ",

                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURESALONI4NO3.jpg",

                    SimpleText1 = @"Χαρίζει εντατική ενυδάτωση, δροσίζει, <br>
                                    θρέφει και αναζωογονεί <br>
                                    την επιδερμίδα του προσώπου. <br>
                                    Με 50% Aloe Vera, βιολογικό εκχύλισμα <br>
                                    dragon fruit και μπανάνας.",

                    TextLines3 = @"<b>DALDELIO ALOE VIA Aloe Vera <br>
                                   Tropical Glow 2 σε 1 <br>
                                   Κρέμα/Gel & Μάσκα <br>
                                   Limited edition<b>",

                    SimpleImage2 = "DALDELIO.Resources.MockData.PICTURESALONI4NO4.jpg",

                    Product = new Model.Catalog.ProductModel(productwin51, wishListCart)
                }

            });



            // Three entries with pageIndex 3.
            return page4;

        }

        /// <summary>
        /// Demo page five (pageIndex 4): one Template2, one Template8 and one Template10 entry,
        /// each with a single product (SKUs "20844", "20673" and "20689"). Each SKU is looked up
        /// immediately before its entry, and all image names on this page use the SALONI5 segment.
        /// </summary>
        List<MagazineTemplateModel> GetPage5(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page5 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20844");
            // Reuses the Template2 shape from the first page. Here the Title itself contains a
            // <br> tag, so titles carry markup just as the text blocks do.
            page5.Add(new MagazineTemplateModel
            {
                pageIndex = 4,

                Template2 = new Model.Magazine.Template2Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΠΟΚΤΗΣΕ ΤΩΡΑ <br> ΤΙΣ ΕΠΕΤΕΙΑΚΕΣ ΠΡΟΣΦΟΡΕΣ",

                    SimpleText1 = @"<b>Η Aloe Vera Magic Bubble Mask προσφέρει
                                       μια ευχάριστα αναζωογονητική εμπειρία περιποίησης.
                                       Το αποτέλεσμα είναι άμεσα αισθητό και ορατό,
                                       ενώ η επιδερμίδα του προσώπου
                                       αναζωογονείται εντατικά.Απλά μαγικό!</b>",

                    SimpleImage1 = "DALDELIO.Resources.MockData.SALONI5.PICTURESALONI5NO1.jpg",

                    SimpleText2 = @"Αφρίζουσα μάσκα προσώπου με καθαριστική δράση 
                                    σε βάθος, για ενυδάτωση και αναζωογόνηση. 
                                    Με εκχύλισμα Moringa και τζίντζερ, 
                                    30% Aloe Vera και Bubble Booster.",

                    SimpleImage2 = "DALDELIO.Resources.MockData.SALONI5.PICTURESALONI5NO2.jpg",

                    SimpleText3 = @"<b>DALDELIO ALOE VIA Aloe Vera <br>
                                    Magic Bubble Mask Limited edition <br> Σετ 2 τεμ.<b>",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)
                }
            });

            // Feeds the Template8 entry that follows.
            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20673");
            // Template8 layout: Title, an ImageText5 pair (Image and Text, with no background
            // color field set), SimpleImage1, SimpleText1, SimpleImage2 and one Product. Unlike
            // the Template6 and Template7 entries, no Template8 entry in either issue assigns a
            // background color.
            page5.Add(new MagazineTemplateModel
            {
                pageIndex = 4,

                Template8 = new Model.Magazine.Template8Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΠΟΚΤΗΣΕ ΤΩΡΑ <br> ΤΙΣ ΕΠΕΤΕΙΑΚΕΣ ΠΡΟΣΦΟΡΕΣ",

                    ImageText5_Image = "DALDELIO.Resources.MockData.SALONI5.PICTURESALONI5NO3.jpg",
                    ImageText5_Text = @"<b>Εδώ και 20 χρόνια, <br>
                                        η Aloe Vera γράφει<br>
                                        ιστορία στην DALDELIO.<b><br><br><br>
                                        Γιορτάστε μαζί μας<br>
                                        και εξασφαλίστε<br>
                                        τις special επετειακές<br>
                                        προσφορές<br>
                                        του Ιουνίου.<br>
                                        <b>Προλάβετε τες!</b>",

                    SimpleImage1 = "DALDELIO.Resources.MockData.SALONI5.PICTURESALONI5NO4.jpg",

                    SimpleText1 = @"<b>DALDELIO ALOE VIA Aloe Vera<br>
                                    Αναζωογονητικό Peeling Προσώπου<b><br>
                                    Απαλή υφή gel με 50% Aloe Vera,<br>
                                    βιολογικό εκχύλισμα άγριου τριαντάφυλλου<br>
                                    και φυτικούς κόκκους απολέπισης.<br>
                                    Απομακρύνει απαλά τα νεκρά κύτταρα<br>
                                    και τονώνει την μικροκυκλοφορία του αίματος.",

                    SimpleImage2 = "DALDELIO.Resources.MockData.SALONI5.PICTURESALONI5NO5.jpg",

                    Product = new Model.Catalog.ProductModel(productwin32, wishListCart)
                }

            });




            var productwin33 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20689");

            // Closing Template10 entry of page five. It has the same shape as the Template10 entry
            // on page four, with TextLines3 holding the bold product name and SimpleText1 the
            // description.
            page5.Add(new MagazineTemplateModel
            {
                pageIndex = 4,

                Template10 = new Model.Magazine.Template10Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΠΟΚΤΗΣΕ ΤΩΡΑ <br> ΤΙΣ ΕΠΕΤΕΙΑΚΕΣ ΠΡΟΣΦΟΡΕΣ",

                    SimpleImage1 = "DALDELIO.Resources.MockData.SALONI5.PICTURESALONI5NO6.jpg",

                    SimpleText1 = @"Δροσιστική μάσκα προσώπου που αναζωογονεί
                                    την επιδερμίδα και χαρίζει
                                    έως 95% περισσότερη ενυδάτωση
                                    σε 3 μόλις λεπτά.
                                    Με 50% Aloe Vera, βιολογικό
                                    εκχύλισμα άγριου τριαντάφυλλου,
                                    Aquaxyl και Aquapront™.",

                    TextLines3 = @"<b>DALDELIO ALOE VIA Aloe Vera <br>
                                    Express Ενυδατική Μάσκα Προσώπου</b>",

                    SimpleImage2 = "DALDELIO.Resources.MockData.SALONI5.PICTURESALONI5NO7.jpg",

                    Product = new Model.Catalog.ProductModel(productwin33, wishListCart)
                }

            });


            // Three entries with pageIndex 4.
            return page5;

        }

        /// <summary>
        /// Demo page six (pageIndex 5): one Template3 entry with two products, "20707" as Product1
        /// and "96617" as Product2.
        /// </summary>
        List<MagazineTemplateModel> GetPage6(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page6 = new List<MagazineTemplateModel>();

            // Both lookups run before the entry is constructed, so the object initializer below
            // only reads local variables and does not scan products itself.
            var productwin21 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20707");
            var productwin22 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "96617");
            // Template3 slots as on page four, with a SimpleImage and SimpleText pair assigned
            // twice before each product. The Title here also holds a <br> tag.
            page6.Add(new MagazineTemplateModel
            {
                pageIndex = 5,

                Template3 = new Model.Magazine.Template3Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΠΟΛΑΥΣΤΕ ΤΟ ΚΑΛΟΚΑΙΡΙ <br> ΜΕ ΖΩΝΤΑΝΙΑ",

                    SimpleImage1 = "DALDELIO.Resources.MockData.SALONI6.PICTURESALONI6NO1.jpg",

                    SimpleText1 = @"Σετ ολοκληρωμένης <br>
                                    περιποίησης για το πρόσωπο. <br>
                                    Για όμορφη, λαμπερή επιδερμίδα <br>
                                    όλες τις ώρες της ημέρας.",

                    SimpleImage2 = "DALDELIO.Resources.MockData.SALONI6.PICTURESALONI6NO2.jpg",

                    SimpleText2 = @"<b>DALDELIO ALOE VIA Aloe Vera <br>
                                    Σετ Περιποίησης Προσώπου</b>",

                    Product1 = new Model.Catalog.ProductModel(productwin21, wishListCart),

                    SimpleImage3 = "DALDELIO.Resources.MockData.SALONI6.PICTURESALONI6NO3.jpg",

                    SimpleText3 = @"Φροντίστε τα μαλλιά και το σώμα σας <br>
                                    με το Aloe Vera Summer Essentials Σετ: <br>
                                    Σαμπουάν, Επανορθωτικό Έλαιο <br>
                                    και Ντους ιδανικά <br>
                                    για τους καλοκαιρινούς μήνες.",

                    SimpleImage4 = "DALDELIO.Resources.MockData.SALONI6.PICTURESALONI6NO4.jpg",

                    SimpleText4 = @"<b>DALDELIO ALOE VIA Aloe Vera <br> Summer Essentials Σετ</b>",

                    Product2 = new Model.Catalog.ProductModel(productwin22, wishListCart)
                }
            });


            // Returns a one-element list.
            return page6;

        }

        /// <summary>
        /// Demo page seven (pageIndex 6): a Template6 entry for "81131" followed by a Template2
        /// entry for "80434". Both SKUs appear again in GetJulePage2 in the reverse order: there
        /// the Template2 entry with "80434" comes first and the Template6 entry with "81131"
        /// second.
        /// </summary>
        List<MagazineTemplateModel> GetPage7(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page7 = new List<MagazineTemplateModel>();

            // Fetched just before the Template6 entry it fills. The spacing inside the predicate
            // has no effect on the comparison.
            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU  == "81131");
            // Template6 layout: Title, SimpleText1, an ImageText1 group (BackgroundColor, Image
            // and Text), SimpleImage1, SimpleText2 and one Product. All three Template6 entries
            // across both issues use the same "#cde3a1" background, a six-digit #RRGGBB value. To
            // keep them alike, change all three together.
            page7.Add(new MagazineTemplateModel
            {
                pageIndex = 6,

                Template6 = new Model.Magazine.Template6Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "MIA ANAΣΑ ΠΡΙΝ ΤΗΝ ΠΑΡΑΛΙΑ",

                    SimpleText1 = @"<b>Ενεργοποιηθείτε & υποστηρίξτε τη ρύθμιση του βάρους
                                    με τα προϊόντα Figu Active! Τα προϊόντα Figu Active
                                    χαρακτηρίζονται  από ποικιλία γεύσεων και λίγες
                                    θερμίδες ανά γεύμα Αντικαταστήστε απλά 2 ημερήσια γεύματα
                                    για να χάσετε βάρος, ή 1 ημερήσιο γεύμα
                                    για να διατηρήσετε το βάρος σας.</b>",

                    ImageText1_BackgroundColor = "#cde3a1",
                    ImageText1_Image = "DALDELIO.Resources.MockData.SALONI7.PICTURESALONI7NO1NEW.jpg",
                    ImageText1_Text = @"1. Μπορείς να προσθέσεις κομμάτια μάνγκο.<br><br>
                                        2. Βάλε το γάλα επιλογής σου ζωικό ή
                                        φυτικό χωρίς προσθήκη ζάχαρης.<br><br>
                                        3. Πρόσθεσε παγάκια.<br><br>
                                        4. Πασπάλισε με τριμμένο ινδοκάρυδο.<br><br>
                                        5. Με 2 ροφήματα την ημέρα,
                                        στα πλαίσια μίας ισορροπημένης
                                        διατροφής μπορείς να χάσεις βάρος",

                    SimpleImage1 = "DALDELIO.Resources.MockData.SALONI7.PICTURSALONI7NO2NEW.jpg",

                    SimpleText2 = @"<b>DALDELIO ALOE VIA Aloe Vera <br>
                                    Summer Essentials Σετ</b><br>
                                    Με μόλις 217 θερμίδες ανά μερίδα, <br>
                                    το Figu Active Ρόφημα Tropical Summer <br>
                                    είναι ο καλύτερος σύμμαχος για όμορφη <br>
                                    σιλουέτα το καλοκαίρι. <br>
                                    Με πρωτεΐνες υψηλής ποιότητας <br>
                                    που υποστηρίζουν το μυϊκό σύστημα. <br>
                                    Προσφέρει πολύτιμες φυτικές ίνες, <br>
                                    από φλοιό σπόρων psyllium κ.α.",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)
                }
            });

            // The trailing n distinguishes this variable from productwin31 above; the two hold
            // different SKUs and feed different entries.
            var productwin31n = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "80434");
            // Second entry on page seven: a Template2 entry with the same Title string as the
            // Template6 entry before it.
            page7.Add(new MagazineTemplateModel
            {
                pageIndex = 6,

                Template2 = new Model.Magazine.Template2Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "MIA ANAΣΑ ΠΡΙΝ ΤΗΝ ΠΑΡΑΛΙΑ",

                    SimpleText1 = @"Ο Ιούνιος είναι ο πρώτος μήνας <br>
                                    του καλοκαιριού, <br>
                                    οι περισσότεροι ετοιμάζονται και <br>
                                    οργανώνουν τις καλοκαιρινές τους διακοπές. <br>
                                    Η DALDELIO δίνει τη λύση μέσα από το <br>
                                    πρόγραμμα Body Mission, που σας βοηθά <br>
                                    να φτάσετε απλά, υγιεινά και <br>
                                    με ασφάλεια στο στόχο σας!",

                    SimpleImage1 = "DALDELIO.Resources.MockData.SALONI7.PICTURESALONI7NO2.jpg",

                    SimpleText2 = @"Μόνο για τον Ιούνιο αποκτήστε <br>
                                    το σετ Body Mission <br>
                                    χωρίς περιορισμούς και <br>
                                    επιλέξτε 4 οποιαδήποτε Ροφήματα <br>
                                    ή Σούπες Figu Active! <br>
                                    <b>Επιπλέον, αποκτήστε Δωρεάν <br>
                                    μία 6άδα μπάρες DALDELIO:GO Λεμόνι!</b>",

                    SimpleImage2 = "DALDELIO.Resources.MockData.SALONI7.PICTURESALONI7NO3.jpg",

                    SimpleText3 = @"<b>DALDELIO LIFETAKT Body Mission Σετ 28 ημερών-Expert</b> <br>
                                    Το DALDELIO LIFETAKT Body Mission <br>
                                    σε καθοδηγεί για 28 ημέρες <br>
                                    στην πορεία προς το επιθυμητό βάρος, <br>
                                    κατά την οποία δέχεσαι τριπλή υποστήριξη.",

                    Product = new Model.Catalog.ProductModel(productwin31n, wishListCart)
                }
            });


            // Two entries with pageIndex 6.
            return page7;

        }

        /// <summary>
        /// Demo page eight (pageIndex 7): a Template4 entry holding "81030" and "81020", then a
        /// Template7 entry holding "81032". All three lookups are grouped at the top, before either
        /// entry is built.
        /// </summary>
        List<MagazineTemplateModel> GetPage8(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page8 = new List<MagazineTemplateModel>();

            // Product1 of the Template4 entry.
            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "81030");

            // Product2 of the Template4 entry.
            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "81020");

            // Used only by the second entry, the Template7 one.
            var productwin33 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "81032");


            // Template4 slots as on page three. The strings contain Greek letters and a
            // typographic apostrophe in Men’s, so the source file has to be saved and compiled in
            // an encoding that preserves those characters for the literals to come out as written.
            page8.Add(new MagazineTemplateModel
            {
                pageIndex = 7,

                Template4 = new Model.Magazine.Template4Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "Η ΠΡΑΓΜΑΤΙΚΗ ΟΜΟΡΦΙΑ <br> ΞΕΚΙΝΑ ΑΠΟ ΜΕΣΑ ΜΑΣ",

                    SimpleText1 = @"<b>H νεανική ομορφιά δεν εξαρτάται αποκλειστικά
                                       από την κατάλληλη εξωτερική περιποίηση.
                                       H Eπαρκής πρόσληψη των απαραίτητων
                                       θρεπτικών στοιχείων είναι εξίσου σημαντική.</b>",

                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURENO116-17.jpg",

                    SimpleText2 = @"H Eπαρκής πρόσληψη των απαραίτητων
                                    θρεπτικών στοιχείων είναι εξίσου σημαντική.
                                    Το DALDELIO LIFETAKT 5in1 Beauty Elixir εκπληρώνει
                                    τις 5 επιθυμίες ομορφιάς με μόνο 1 δόση την ημέρα,
                                    για νεανική ομορφιά αναλλοίωτη στον χρόνο.",

                    SimpleImage2 = "DALDELIO.Resources.MockData.PICTURENO216-17.jpg",

                    SimpleText3 = @"<b>5in1 Beauty Elixir</b><br>
                                        ΝΕΑΝΙΚΗ ΕΜΦΑΝΙΣΗ<br>
                                        ΟΜΟΡΦΟ ΔΕΡΜΑ ΧΩΡΙΣ ΕΡΕΘΙΣΜΟΥΣ<br>
                                        ΣΦΡΙΓΗΛΟ ΣΩΜΑ ΜΕ ΛΙΓΟΤΕΡΗ ΚΥΤΤΑΡΙΤΙΔΑ<br>
                                        ΔΥΝΑΤΑ ΜΑΛΛΙΑ<br>
                                        ΓΕΡΑ ΝΥΧΙΑ",

                    Product1 = new Model.Catalog.ProductModel(productwin31, wishListCart),

                    SimpleImage3 = "DALDELIO.Resources.MockData.PICTURENO316-17.jpg",

                    SimpleText4 = @"<b>5in1 Men’s Shot</b><br>
                                        ΠΕΡΙΣΣΟΤΕΡΗ ΕΝΕΡΓΕΙΑ<br>
                                        ΥΓΙΕΣ ΔΕΡΜΑ<br>
                                        ΠΥΚΝΑ ΜΑΛΛΙΑ<br>
                                        ΟΜΟΡΦΟΙ ΜΥΕΣ<br>
                                        ΣΩΜΑΤΙΚΗ ΔΥΝΑΜΗ",

                    Product2 = new Model.Catalog.ProductModel(productwin32, wishListCart)
                }
            });


            // Template7 entry. ImageText4_Text contains an empty source line between its two
            // paragraphs, and inside a verbatim literal that blank line is stored as extra newline
            // characters next to the <br><br> tags. Initializer assignments run in source order,
            // so setting ImageText4_BackgroundColor after the text only matters if a setter reads
            // another property.
            page8.Add(new MagazineTemplateModel
            {
                pageIndex = 7,

                Template7 = new Model.Magazine.Template7Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "Η ΠΡΑΓΜΑΤΙΚΗ ΟΜΟΡΦΙΑ <br> ΞΕΚΙΝΑ ΑΠΟ ΜΕΣΑ ΜΑΣ",

                    SimpleText1 = @"<b>Δημιουργήστε το σετ <br> που ταιριάζει στις ανάγκες σας:<br>
                                        5IN1 BEAUTY ELIXIR για εκείνη & 5IN1 MEN'S SHOT για εκείνον!</b>",

                    ImageText4_Image = "DALDELIO.Resources.MockData.PICTURENO516-17.jpg",
                    ImageText4_Text = @"<b>ΓΙΑ ΕΚEINH: </b> <br>
                                        Ονειρεύεσαι νεανική, φυσική ομορφιά,
                                        όποια κι αν είναι η ηλικία σου;
                                        Αυτό ακριβώς επιτάσσουν και 
                                        τα σύγχρονα πρότυπα ομορφιάς: 
                                         Φυσική και υγιή εμφάνιση.<br><br>

                                        <b>ΓΙΑ ΕΚΕΙΝΟΝ:</b> <br>
                                        Το καινοτόμο 5in1 Men's Shot περιέχει
                                        επιλεγμένα
                                        συστατικά από τη φύση και
                                        την επιστήμη και είναι ειδικά προσαρμοσμένο
                                        στις ανάγκες των ανδρών.",

                    ImageText4_BackgroundColor = "#FFFFFF",


                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURENO416-17.jpg",

                    SimpleText2 = @"<b>Beauty Σετ 2 τεμ.<br>
                                        (ελεύθερης επιλογής)<br>
                                        + δώρο Aloe Vera Αντηλιακό Γαλάκτωμα<br>
                                        σε Σπρέι SPF 30 αξίας 24,99 €</b>",

                    Product = new Model.Catalog.ProductModel(productwin33, wishListCart)
                }
            });


            // Two entries with pageIndex 7.
            return page8;

        }

        /// <summary>
        /// Demo page nine (pageIndex 8): one Template5 entry carrying three products, "80301",
        /// "80338" and "80124", as Product1 to Product3.
        /// </summary>
        List<MagazineTemplateModel> GetPage9(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page9 = new List<MagazineTemplateModel>();

            // Three independent lookups. Any subset of them can come back null without affecting
            // the others, and the entry is built either way.
            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "80301");

            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "80338");

            var productwin33 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "80124");


            // Template5 layout: Title, SimpleText1 to SimpleText4, SimpleImage1 to SimpleImage5
            // and Product1 to Product3. Images are not spread evenly: SimpleImage1 and
            // SimpleImage2 come before the first product, SimpleImage3 alone before the second,
            // and SimpleImage4 and SimpleImage5 before the third.
            page9.Add(new MagazineTemplateModel
            {
                pageIndex = 8,

                Template5 = new Model.Magazine.Template5Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΤΑ ΑΠΑΡΑΙΤΗΤΑ ΓΙΑ <br> ΕΝΑ ΞΕΓΝΟΙΑΣΤΟ ΚΑΛΟΚΑΙΡΙ",

                    SimpleText1 = @"<b>Προσφέρετε στο σώμα σας αυτό ακριβώς που χρειάζεται,
                        με τον συνδυασμό θρεπτικών συστατικών που ταιριάζει στις ανάγκες σας.
                        Απολαύστε στο έπακρο τον πρώτο μήνα του καλοκαιριού.</b><br><br>
                        ΥΓΙΕΙΝΗ ΑΠΟΛΑΥΣΗ: Πρόσθεσε μια κουταλιά από το Vita Active στη βρώμη,
                        ο porridge ή το γιαούρτι σου! Συνδυάζει τέλεια γεύση και πολύτιμες βιταμίνες.",

                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURENO1Α.jpg",

                    SimpleImage2 = "DALDELIO.Resources.MockData.PICTURENO1Β.jpg",

                    SimpleText2 = @"<b>DALDELIO LIFETAKT Vita Active Κόκκινα Φρουτα</b><br>
                                        Ολοκληρωμένος συνδυασμός από 21 φυσικά,
                                        συμπυκνωμένα είδη φρούτων και λαχανικών.
                                        Προσφέρει 10 πολύτιμες βιταμίνες σε ένα μόλις κουταλάκι του γλυκού!",

                    Product1 = new Model.Catalog.ProductModel(productwin31, wishListCart),

                    SimpleImage3 = "DALDELIO.Resources.MockData.PICTUREΝΟ1C.jpg",

                    SimpleText3 = @"<b>DALDELIO LIFETAKT Super Omega Κάψουλες</b><br>
                                        Υποστηρίζει σημαντικά τη λειτουργία της καρδιάς, του εγκεφάλου και
                                        βοηθά στη διατήρηση της φυσιολογικής όρασης. Από βιώσιμη αλιεία.",

                    Product2 = new Model.Catalog.ProductModel(productwin32, wishListCart),

                    SimpleImage4 = "DALDELIO.Resources.MockData.PICTURENO1D.jpg",

                    SimpleImage5 = "DALDELIO.Resources.MockData.PICTURENO1E.jpg",

                    SimpleText4 = @"<b>DALDELIO LIFETAKT Pro Balance Δισκία <br>
                                        Limited edition Σετ 2 τεμ.</b><br>
                                        Εφοδιάζει τον οργανισμό με πολύτιμα βασικά μέταλλα και
                                        ιχνοστοιχεία για μια ισορροπημένη αναλογία οξέων και βάσεων.",

                    Product3 = new Model.Catalog.ProductModel(productwin33, wishListCart)
                }
            });

            // A single entry with pageIndex 8.
            return page9;

        }

        /// <summary>
        /// Demo page ten (pageIndex 9): a Template3 entry with "71011" as Product1 and "71060" as
        /// Product2, then a Template8 entry with "28503". The lookups are numbered 31, 32 and 33
        /// but are not used in that order: productwin32 belongs to the second entry.
        /// </summary>
        List<MagazineTemplateModel> GetPage10(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page10 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "71011");

            // Not used by the first entry; it feeds the Template8 entry further down.
            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "28503");

            // Product2 of the Template3 entry. The same SKU is the only product of GetJulePage11.
            var productwin33 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "71060");


            // Template3 entry whose SimpleText3 is assigned an empty verbatim literal, while the
            // other three text slots carry copy.
            page10.Add(new MagazineTemplateModel
            {
                pageIndex = 9,

                Template3 = new Model.Magazine.Template3Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΝΤΙΓΗΡΑΝΤΙΚΗ ΠΕΡΙΠΟΙΗΣΗ <br> ΓΙΑ ΤΗΝ ΗΜΕΡΑ ΚΑΙ ΤΗ ΝΥΧΤΑ",

                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURENO2Α.jpg",

                    SimpleText1 = @"<b>Τα εξειδικευμένα προϊόντα αντιγηραντικής περιποίησης της DALDELIO ZEITGARD προσφέρουν στην επιδερμίδα όλα όσα χρειάζεται κατά τη διάρκεια της ημέρας και τη βοηθούν να αναζωογονηθεί κατά τη διάρκεια της νύχτας.</b>",

                    SimpleImage2 = "DALDELIO.Resources.MockData.PICTURENO2Β.jpg",

                    SimpleText2 = @"<b>DALDELIO ZEITGARD Sleeping Mask</b><br>
                                        Πλούσια μάσκα με υψηλή συγκέντρωση δραστικών συστατικών,
                                        όπως Ultra Filling Spheres™,
                                        έλαιο Jojoba και μούρα σχιζάνδρα,
                                        για extra περιποίηση και αναζωογόνηση κατά τη διάρκεια της νύχτας.",

                    Product1 = new Model.Catalog.ProductModel(productwin31, wishListCart),

                    SimpleImage3 = "DALDELIO.Resources.MockData.PICTURENO2C.jpg",

                    SimpleText3 = @"",

                    SimpleImage4 = "DALDELIO.Resources.MockData.PICTURENO2D.jpg",

                    SimpleText4 = @"Έξυπνος ορός που προστατεύει από τη γήρανση της επιδερμίδας και
                                        τους ερεθισμούς που προκαλεί η έκθεση στο μπλε φως. Με μοναδική τριπλή δράση:
                                        Αντανάκλαση, εξουδετέρωση των ελεύθερων ριζών & επανόρθωση των κυτταρικών βλαβών.
                                        Μειώνει τις ρυτίδες και έχει αντιοξειδωτική δράση, με εκχύλισμα σπιρουλίνας και μπλε λωτού.",

                    Product2 = new Model.Catalog.ProductModel(productwin33, wishListCart)
                }
            });


            // Template8 entry. ImageText5_Text is a verbatim literal with a <br> at the end of
            // most source lines, so both the tag and the stored newline mark each break in the
            // value.
            page10.Add(new MagazineTemplateModel
            {
                pageIndex = 9,

                Template8 = new Model.Magazine.Template8Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΝΤΙΓΗΡΑΝΤΙΚΗ ΠΕΡΙΠΟΙΗΣΗ <br> ΓΙΑ ΤΗΝ ΗΜΕΡΑ ΚΑΙ ΤΗ ΝΥΧΤΑ",

                    ImageText5_Image = "DALDELIO.Resources.MockData.PICTURENO2E.jpg",
                    ImageText5_Text = @"Μπορείτε να καθυστερήσετε <br>
                                        την εμφάνιση των πρώτων ρυτίδων <br>
                                        με το σύμπλεγμα από συνένζυμο Q10 <br>
                                        και φύκια, το οποίο προλαμβάνε <br>
                                        τα σημάδια του χρόνου. <br>
                                        Η σειρά περιποίησης εφοδιάζει <br>
                                        τα κύτταρα με ενέργεια: <br>
                                        ενεργοποιεί την επιδερμίδα και <br>
                                        χαρίζει περισσότερη φρεσκάδα και λάμψη.",


                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURENO2EANEW2.jpg",

                    SimpleText1 = @"Η αποτελεσματική βασική περιποίηση προσφέρει πλούσια ενυδάτωση και extra ενέργεια στην κουρασμένη και θαμπή επιδερμίδα. <br>
                                    Για περισσότερη φρεσκάδα και καλύτερη ελαστικότητα, την ημέρα αλλά και τη νύχτα. <br>
                                    <b>DALDELIO ZEITGARD Racine Σετ</b>",

                    SimpleImage2 = "DALDELIO.Resources.MockData.PICTURENO2F.jpg",

                    Product = new Model.Catalog.ProductModel(productwin32, wishListCart)
                }
            });




            // Two entries with pageIndex 9.
            return page10;

        }

        /// <summary>
        /// Demo page eleven (pageIndex 10): three Template7 entries with one product each, for SKUs
        /// "30560", "30570" and "30565" in that order.
        /// </summary>
        List<MagazineTemplateModel> GetPage11(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page11 = new List<MagazineTemplateModel>();

            // All three SKUs are fetched up front, and each is used by exactly one of the three
            // entries below, in lookup order.
            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "30560");

            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "30570");

            var productwin33 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "30565");


            // First of three Template7 entries. Each of them sets the whole ImageText4 group and
            // pairs it with SimpleImage1 and SimpleText2 for its own product.
            page11.Add(new MagazineTemplateModel
            {
                pageIndex = 10,

                Template7 = new Model.Magazine.Template7Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "TO AΡΩΜΑ ΤΟΥ ΚΑΛΟΚΑΙΡΙΟΥ",

                    SimpleText1 = @"<b>Nα είστε Αληθινοί.Να είστε λαμπεροί. <br> Να είστε απλά χαρούμενοι.</b>",

                    ImageText4_Text = @"ΓΙΑ ΕΚΕΙΝΗ:<br>
                                        Λουλουδένιο, φρουτώδες<br>
                                        Νότα κορυφής<br>
                                        Γκρέιπφρουτ, περγαμόντο<br>
                                        Μεσαία νότα:<br>
                                        Γιασεμί, ίριδα<br>
                                        Νότα βάσης:<br>
                                        Μόσχος, φύλλα κάπνου",

                    ImageText4_Image = "DALDELIO.Resources.MockData.PICTURE22-23ΝΟ1.jpg",

                    ImageText4_BackgroundColor = "#FFFFFF",


                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURE22-23ΝΟ2.jpg",

                    SimpleText2 = "<b>PURE HAPPINESS by Guido Maria Kretschmer Γυναικείο Άρωμα</b>",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)

                }
            });

            // Second Template7 entry. Its SimpleText2 repeats the list from its ImageText4_Text
            // after the bold product name, so an edit to one list does not reach the other.
            page11.Add(new MagazineTemplateModel
            {
                pageIndex = 10,

                Template7 = new Model.Magazine.Template7Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "TO AΡΩΜΑ ΤΟΥ ΚΑΛΟΚΑΙΡΙΟΥ",

                    SimpleText1 = "<b>Νιώστε κάθε λεπτό την ομορφιά και την μαγεία της ζωής. Ζήστε έντονα την κάθε στιγμή.</b>",

                    ImageText4_Text = @"ΓIA EKEINON: <br>
                                        Ξυλώδες, φρέσκο<br>
                                        Νότα κορυφής:<br>
                                        Γκρέιπφρουτ, πιπέρι<br>
                                        Μεσαία νότα:<br>
                                        Ξύλο κέδρου, γεράνι<br>
                                        Νότα βάσης:<br>
                                        Γρασίδι, βαλσαμικές νότες",

                    ImageText4_Image = "DALDELIO.Resources.MockData.PICTURE22-23ΝΟ3.jpg",

                    ImageText4_BackgroundColor = "#FFFFFF",


                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURE22-23ΝΟ4.jpg",

                    SimpleText2 = @"<b>PURE HAPPINESS by Guido Maria Kretschmer Ανδρικό Άρωμα</b><br><br>
                                        ΓIA EKEINON:<br>
                                        Ξυλώδες,φρέσκο<br>
                                        Νότα κορυφής:<br>
                                        Γκρέιπφρουτ,πιπέρι<br>
                                        Μεσαία νότα:<br>
                                        Ξύλο κέδρου,γεράνι<br>
                                        Νότα βάσης:<br>
                                        Γρασίδι,βαλσαμικές νότες",

                    Product = new Model.Catalog.ProductModel(productwin32, wishListCart)

                }
            });


            // Third Template7 entry. ImageText4_Text opens with three quote characters: in a
            // verbatim literal a doubled quote stands for one quote, so the value begins with a
            // single quotation mark, and the later doubled pair puts the closing one in the text.
            page11.Add(new MagazineTemplateModel
            {
                pageIndex = 10,

                Template7 = new Model.Magazine.Template7Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "TO AΡΩΜΑ ΤΟΥ ΚΑΛΟΚΑΙΡΙΟΥ",

                    SimpleText1 = "<b>PURE HAPPINESS: <br>\n                                        Δύο αρωματικές δημιουργίες για γυναίκες και άνδρες</b>",

                    ImageText4_Text = @"""Να είσαι αληθινός, 
                                        να είσαι φυσικός, 
                                        να είσαι απλά ο εαυτός σου."" 
                                        Αυτό είναι το μήνυμα του 
                                        Guido Maria Kretschmer! 
                                        Ο δημοφιλής σχεδιαστής 
                                        το εφαρμόζει στην καθημερινότητά του 
                                         και εμπνέει τους γύρω το 
                                        με τη θετική του ενέργεια και
                                         την αγάπη του για τη ζωή.
                                        Ο Guido δημιούργησε δύο άρωματα 
                                         που μέσα τους περιέχει
                                        όλη τη θετική αύρα 
                                        της προσωπικότητάς του
                                         τα οποία σας συνοδεύουν 
                                        σε κάθε στιγμή και σας ενθαρρύνει
                                        να είστε απλά ο εαυτός σας. ",

                    ImageText4_BackgroundColor = "#ffffff",
                    ImageText4_Image = "DALDELIO.Resources.MockData.PICTURE22-23ΝΟ5.jpg",


                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURE22-23ΝΟ6.jpg",

                    SimpleText2 = @"<b>Pure Happiness by Guido Maria Kretschmer
                                            Σετ(ελεύθερης επιλογής)</b>",


                    Product = new Model.Catalog.ProductModel(productwin33, wishListCart)

                }
            });




            // Three entries with pageIndex 10.
            return page11;

        }

        /// <summary>
        /// Demo page twelve (pageIndex 11): a Template10 entry for "26136", a Template6 entry for
        /// "26130", and a Template3 entry pairing "26138" with "26137". The last two SKUs also fill
        /// the single Template3 entry of GetJulePage20, in the same Product1 and Product2 slots.
        /// </summary>
        List<MagazineTemplateModel> GetPage12(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page12 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "26136");
            // Template10 shape as on pages four and five, except that TextLines3 here holds a bold
            // name followed by a full paragraph rather than the name alone.
            page12.Add(new MagazineTemplateModel
            {
                pageIndex = 11,

                Template10 = new Model.Magazine.Template10Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΛΛΑΞΤΕ ΤΗ ΔΙΑΘΕΣΗ ΣΑΣ",

                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURE24NO2.jpg",

                    SimpleText1 = @"<b>Είχες μια δύσκολη μέρα;
                                           Ο αιθέριος συνδυασμός Cheerful Soul της σειράς DALDELIO SOUL OF NATURE σε γεμίζει με καλή διάθεση και
                                            σε εμπνέει να μεταφέρεις και στους γύρω σου τη θετική σου ενέργεια.</b>",

                    TextLines3 = @"<b>SOUL OF NATURE CHEERFUL SOUL <br> Σετ Limited edition</b><br>
                                        Ένα Σετ που χαρίζει θετική ενέργεια: <br>
                                        Το Gel για το Ντους αφυπνίζει τις αισθήσεις με το αναζωογονητικό του άρωμα.
                                        Το ανάλαφρο Sorbet Σώματος αγκαλιάζει όλο το σώμα
                                        και σας φτιάχνει τη διάθεση, ενώ το Roll - on σας χαρίζει
                                        θετική ενέργεια όπου κι αν βρίσκεστε.",

                    SimpleImage2 = "DALDELIO.Resources.MockData.PICTURE24NO1.jpg",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)

                }
            });

            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "26130");
            // Template6 entry. It assigns the ImageText1 fields in the order Text, Image,
            // BackgroundColor, and SimpleText2 holds only the bold product name.
            page12.Add(new MagazineTemplateModel
            {
                pageIndex = 11,

                Template6 = new Model.Magazine.Template6Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΛΛΑΞΤΕ ΤΗ ΔΙΑΘΕΣΗ ΣΑΣ",

                    SimpleText1 = @"<b>Οι feel - good ευωδιές από λεμόνι, πορτοκάλι,
                                        τριαντάφυλλο και κέδρο ξυπνούν μέσα σου
                                        όμορφα συναισθήματα και σε βάζουν σε καλοκαιρινή διάθεση.</b>",


                    ImageText1_Text = @"Μετατρέψτε το σπίτι σας σε μια πραγματική όαση ευεξίας. <br>
                                        Προσθέστε 5 σταγόνες αιθέριου ελαίου στο diffuser ή <br>
                                        τη λάμπα αρωματοθεραπείας και απολαύστε <br>
                                        το υπέροχο άρωμα που διαχέεται στον χώρο. <br>
                                        Με 100% φυσικά αιθέρια έλαια.",

                    ImageText1_Image = "DALDELIO.Resources.MockData.PICTURE24NO3.jpg",

                    ImageText1_BackgroundColor = "#cde3a1",



                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURE24NO3NEW.jpg",

                    SimpleText2 = @"<b>SOUL OF NATURE CHEERFUL SOUL Συνδυασμός αιθέριων ελαίων</b>",

                    Product = new Model.Catalog.ProductModel(productwin32, wishListCart)

                }
            });


            // Product1 of the Template3 entry.
            var productwin33 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "26138");

            // Product2 of the Template3 entry. It is looked up separately, so its absence leaves
            // Product1 unaffected.
            var productwin34 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "26137");
            // Template3 entry. Its SimpleImage names are not assigned in numeric order (NO4, NO6,
            // NO5, NO7); each name is chosen for its slot, not by its number.
            page12.Add(new MagazineTemplateModel
            {
                pageIndex = 11,

                Template3 = new Model.Magazine.Template3Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΛΛΑΞΤΕ ΤΗ ΔΙΑΘΕΣΗ ΣΑΣ",

                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTURE24NO4.jpg",

                    SimpleText1 = @"Το Σπρέι Προσώπου & Σώματος δροσίζει και περιποιείται την επιδερμίδα, με πολύτιμα,
                                    98% φυσικά συστατικά και 100% φυσικά αιθέρια έλαια. Για άμεση αναζωογόνηση, στο σπίτι αλλά και στον δρόμο.",

                    SimpleImage2 = "DALDELIO.Resources.MockData.PICTURE24NO6.jpg",

                    SimpleText2 = "<b>SOUL OF NATURE CHEERFUL SOUL Σπρέι Προσώπου & Σώματος</b>",

                    Product1 = new Model.Catalog.ProductModel(productwin33, wishListCart),

                    SimpleImage3 = "DALDELIO.Resources.MockData.PICTURE24NO5.jpg",

                    SimpleText3 = @"Δημιουργήστε μια υπέροχη ατμόσφαιρα και απολαύστε τα καλοκαιρινά βράδια στο μπαλκόνι σας.Το κερί εξωτερικού χώρου έχει κιτρώδες άρωμα που κρατά μακριά τα κουνούπια.Χρόνος καύσης: τουλάχιστον 20 ώρες.Σε δοχείο από ανακυκλωμένο γυαλί,
                                    με διπλό φιτίλι από βαμβάκι.<br>
                                    Βάρος: 240 g",

                    SimpleImage4 = "DALDELIO.Resources.MockData.PICTURE24NO7.jpg",

                    SimpleText4 = @"<b>SOUL OF NATURE CHEERFUL SOUL Αρωματικό Κερί Εξωτερικού Χώρου Limited edition</b>",

                    Product2 = new Model.Catalog.ProductModel(productwin34, wishListCart)
                }
            });





            // Three entries with pageIndex 11.
            return page12;

        }

        /// <summary>
        /// Last demo page (pageIndex 12): one Template2 entry for "26070". SimpleText1 is assigned
        /// an empty string, and the product copy sits in SimpleText2.
        /// </summary>
        List<MagazineTemplateModel> GetPage13(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page13 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "26070");
            // SimpleText2 is a verbatim literal indented less deeply than its neighbours. Whatever
            // indentation its continuation lines have is stored in the value just the same.
            page13.Add(new MagazineTemplateModel
            {
                pageIndex = 12,

                Template2 = new Model.Magazine.Template2Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "Η ΙΔΑΝΙΚΗ ΒΑΣΗ <br> ΓΙΑ ΤΑ ΑΓΑΠΗΜΕΝΑ ΣΑΣ ΑΙΘΕΡΙΑ ΕΛΑΙΑ",

                    SimpleText1 = "",

                    SimpleImage1 = "DALDELIO.Resources.MockData.PICTUREBACK1.jpg",

                    SimpleText2 = @"<b>DALDELIO SOUL OF NATURE Έλαιο Περιποίησης.</b><br>
                        Έλαιο για μασάζ και απαλή περιποίηση της επιδερμίδας,
                        με 97 % φυσικά συστατικά,
                        όπως αμυγδαλέλαιο και jojoba,
                        για μοναδική αίσθηση απαλότητας στην επιδερμίδα.Ιδανικό για να χρησιμοποιηθεί ως έλαιο βάσης,
                        στο οποίο μπορείτε
                        να αναμείξετε τα αιθέρια έλαια
                        Δημιουργήστε τους δικούς σας αρωματικούς συνδυασμούς
                        για την περιποίηση <br> της επιδερμίδας σας.",

                    SimpleImage2 = "DALDELIO.Resources.MockData.PICTUREBACK2.jpg",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)

                }
            });
            // One entry. It is the last one appended by GetMagazineTemplateAllDemoData, so it ends
            // the demo list.
            return page13;
        }


        /// <summary>
        /// First page of the Jule issue (pageIndex 0): one Template2 entry for SKU "80890". Image
        /// names in this issue use a JuleMagazine segment where the demo issue uses MockData, which
        /// keeps the two issues' pictures under separate name prefixes.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage1(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page1 = new List<MagazineTemplateModel>();

            // Kept in a local, as in GetJulePage2; from the third page on, this issue writes N-1
            // as a literal.
            var magazineIndex = 0;

            var productwintro = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "80890");

            // SimpleText2 here has the same wording as SimpleText2 of the second entry in
            // GetJulePage10. Each is its own literal, so editing one does not update the other.
            page1.Add(new MagazineTemplateModel
            {
                pageIndex = magazineIndex,

                Template2 = new Model.Magazine.Template2Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "DALDELIO ALOE VERA: Η ΙΣΤΟΡΙΑ <br> ΕΠΙΤΥΧΙΑΣ ΣΥΝΕΧΙΖΕΤΑΙ",

                    SimpleText1 = @"<b>Τα DALDELIO LIFETAKT Aloe Vera Drinking Gels είναι το top selling προϊόν της DALDELIO εδώ και δύο δεκαετίες,
                                    ενώ χαρίζουν ευεξία και υποστήριξη στον <br> οργανισμό μικρών και μεγάλων. </b> <br>
                                    Η ιστορία επιτυχίας ξεκινά από το κλασικό πλέον Aloe Vera Drinking Gel με μέλι, το οποίο είναι βασισμένο στην παραδοσιακή συνταγή ενός μοναχού από τη Βραζιλία.
                                    Ο συνδυασμός Aloe Vera και μελιού έχει ευεργετικές ιδιότητες και υπέροχη γεύση που έγινε ανάρπαστη σε όλον τον κόσμο.
                                    Το Aloe Vera Drinking Gel Traditional Honey συνδυάζει τη δύναμη της Aloe Vera με ειδικά επιλεγμένα συστατικά, όπως βιταμίνη C και μέλι,
                                    τα οποία καλύπτουν διαφορετικές ανάγκες υποστήριξης.
                                    Το Honey είναι το απόλυτο top seller της DALDELIO, καθώς είναι ένα πολύπλευρο προϊόν που υποστηρίζει τη γενική ευεξία του οργανισμού. <b> Χρόνια πολλά, Honey! </b>",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.SALONI20YEARSALOEVERA.PICTURESALONI20YEARSALOEVERANO1.jpg",

                    SimpleText2 = @"ΓΙΟΡΤΑΣΤΕ ΜΑΖΙ ΜΑΣ <br> ΤΑ 20 ΧΡΟΝΙΑ DALDELIO ALOE VERA! <br>
                                    <b>#20YearsAloeVera</b>",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.SALONI20YEARSALOEVERA.PICTURESALONI20YEARSALOEVERANO2.jpg",

                    SimpleText3 = @"<b>Limited edition Επετειακό Κουτί <br>
                                    Aloe Vera Drinking Gel Traditional Honey <br>
                                    + Δώρο Ποτήρι DALDELIO</b>",

                    Product = new Model.Catalog.ProductModel(productwintro, wishListCart)

                }
            });



            // One entry, which becomes element 0 of the Jule result.
            return page1;

        }

        /// <summary>
        /// Jule page two (pageIndex 1): a Template2 entry for "80434" and a Template6 entry for
        /// "81131", sharing one Title string.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage2(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page2 = new List<MagazineTemplateModel>();

            // Both entries read this local, so they always share a pageIndex.
            var magazineIndex = 1;

            var productwin21 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "80434");

            // Template2 shape. SimpleText1 is a short bold lead, and SimpleText3 ends with the
            // bold product name after a double <br>.
            page2.Add(new MagazineTemplateModel
            {
                pageIndex = magazineIndex,

                Template2 = new Model.Magazine.Template2Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΙΣΘΗΣΗ ΕΥΕΞΙΑΣ ΚΑΙ <br> ΙΣΟΡΡΟΠΗΜΕΝΗΣ ΔΙΑΤΡΟΦΗΣ",

                    SimpleText1 = "<b> Η καλοκαιρινή εκδοχή του Body Mission. </b>",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.BODYMISSION.PICTUREΒΟDYMISSIONNO1.jpg",

                    SimpleText2 = @"Μετά την παραλία απολαύστε μία μπάρα
                                    πλούσια σε πρωτείνη χαμηλό σε θερμίδες,
                                    με υπέροχη γεύση Choco Brownie.",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.BODYMISSION.PICTUREΒΟDYMISSIONNO2.jpg",

                    SimpleText3 = @"Το DALDELIO LIFETAKT Body Mission
                                    σε καθοδηγεί για 28 ημέρες
                                    στην πορεία προς το επιθυμητό βάρος,
                                    κατά την οποία δέχεσαι τριπλή υποστήριξη. <br> <br>
                                    <b>DALDELIO LIFETAKT Body Mission <br>
                                    Σετ 28 ημερών – Expert</b>",

                    Product = new Model.Catalog.ProductModel(productwin21, wishListCart)

                }
            });

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "81131");
            // Template6 entry. Its ImageText1_Text puts a <br> after every few words, whereas
            // SimpleText2 uses a single double break before the bold name.
            page2.Add(new MagazineTemplateModel
            {
                pageIndex = magazineIndex,

                Template6 = new Model.Magazine.Template6Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΙΣΘΗΣΗ ΕΥΕΞΙΑΣ ΚΑΙ <br> ΙΣΟΡΡΟΠΗΜΕΝΗΣ ΔΙΑΤΡΟΦΗΣ",

                    SimpleText1 = @"<b>Ενεργοποιηθείτε & υποστηρίξτε
                                    τη ρύθμιση του βάρους
                                    με τα προϊόντα Figu Active!</b>",

                    ImageText1_Text = @"Με μόλις 217 θερμίδες<br>
                                        ανά μερίδα, το Figu Active<br>
                                        Ρόφημα Tropical Summer<br>
                                        είναι ο καλύτερος σύμμαχο<br>
                                        για όμορφη σιλουέτα<br>
                                        το καλοκαίρι. Με πρωτεΐνες<br>
                                        υψηλής ποιότητας που<br>
                                        υποστηρίζουν το μυϊκό σύστημα.<br>
                                        Προσφέρει πολύτιμες<br>
                                        φυτικές ίνες από φλοιό<br>
                                        σπόρων psyllium κ.α.",

                    ImageText1_BackgroundColor = "#cde3a1",

                    ImageText1_Image = "DALDELIO.Resources.JuleMagazine.BODYMISSION.PICTUREΒΟDYMISSIONNO3.jpg",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.BODYMISSION.PICTUREΒΟDYMISSIONNO4.jpg",

                    SimpleText2 = @"Τα προϊόντα Figu Active χαρακτηρίζονται
                                    από ποικιλία γεύσεων και λίγες θερμίδες ανά γεύμα.
                                    Αντικαταστήστε απλά 2 ημερήσια γεύματα
                                    για να χάσετε βάρος, ή 1 ημερήσιο γεύμα
                                     για να διατηρήσετε το βάρος σας. <br> <br>
                                    <b>Limited edition<br>
                                    Figu Active Ρόφημα<br>
                                    Tropical Summer</b>",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)

                }
            });



            // Two entries with pageIndex 1.
            return page2;

        }

        /// <summary>
        /// Jule page three (pageIndex 2): three Template10 entries with one product each ("23113",
        /// "23112", "23114"), all under one Title. Each lookup sits right before the entry it
        /// feeds.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage3(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page3 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "23113");
            // SimpleText1 carries the description and TextLines3 only the bold product name; all
            // three entries on this page split their text this way.
            page3.Add(new MagazineTemplateModel
            {
                pageIndex = 2,

                Template10 = new Model.Magazine.Template10Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΠΡΟΣΤΑΣΙΑ ΑΠΟ ΤΟΝ ΗΛΙΟ <br> ΜΕ ΤΗΝ ΔΥΝΑΜΗ ΤΗΣ ALOE VERA",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.ANTILIAKA1.ANTILIAKA1NO1.jpg",

                    SimpleText1 = @"Αντηλιακή Λοσιόν για πρόσωπο και σώμα για τις ανοιχτόχρωμες και φωτοευαίσθητες επιδερμίδες με SPF 50.
                                    Παρέχει πολύ υψηλή προστασία από την υπεριώδη και την υπέρυθρη ακτινοβολία.
                                    Περιέχει 40% gel Aloe Vera και βιολογικό εκχύλισμα ανανά για ανάπλαση και ενυδάτωση.",

                    TextLines3 = @"<b> Aloe Vera Αντηλιακή Λοσιόν SPF 50 </b>",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.ANTILIAKA1.ANTILIAKA1NO2.jpg",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)

                }
            });


            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "23112");
            // Same shape as the entry before. SimpleText1 is a two-line verbatim literal, so one
            // newline plus indentation sits in the middle of its text.
            page3.Add(new MagazineTemplateModel
            {
                pageIndex = 2,

                Template10 = new Model.Magazine.Template10Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΠΡΟΣΤΑΣΙΑ ΑΠΟ ΤΟΝ ΗΛΙΟ <br> ΜΕ ΤΗΝ ΔΥΝΑΜΗ ΤΗΣ ALOE VERA",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.ANTILIAKA1.ANTILIAKA1NO3.jpg",

                    SimpleText1 = @"Αντηλιακή λοσιόν προσώπου και σώματος για τις ελαφρώς μαυρισμένες επιδερμίδες με SPF 30.Προστατεύει από τις ακτίνες UVA και UVB.Με υπέροχη Dry - Touch υφή που απορροφάται γρήγορα,
                                    δεν κολλάει, δεν γυαλίζει και δεν αφήνει λευκά στίγματα.Περιποιείται εντατικά και χαρίζει βαθιά ενυδάτωση χάρη στην Aloe Vera και το βιολογικό εκχύλισμα ανανά.",

                    TextLines3 = @"<b> Aloe Vera Αντηλιακή Λοσιόν SPF 30 </b>",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.ANTILIAKA1.ANTILIAKA1NO4.jpg",

                    Product = new Model.Catalog.ProductModel(productwin32, wishListCart)

                }
            });


            // The only SKU on this page that the demo issue never requests; "23113" and "23112"
            // also appear on demo page three.
            var productwin33 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "23114");

            // Third Template10 entry. TextLines3 opens with an extra line before the product name,
            // inside the same <b> block.
            page3.Add(new MagazineTemplateModel
            {
                pageIndex = 2,

                Template10 = new Model.Magazine.Template10Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΠΡΟΣΤΑΣΙΑ ΑΠΟ ΤΟΝ ΗΛΙΟ <br> ΜΕ ΤΗΝ ΔΥΝΑΜΗ ΤΗΣ ALOE VERA",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.ANTILIAKA1.ANTILIAKA1NO5.jpg",

                    SimpleText1 = @"Αντηλιακή κρέμα προσώπου με αντιγηραντική δράση και SPF 50.Χρησιμοποιείται στην επιδερμίδα προσώπου,
                    λαιμού και ντεκολτέ και συνδυάζει τη δράση μιας αντιρυτιδικής και μιας αντηλιακής κρέμας: προστασία,
                    σύσφιξη και απαλότητα με πεπτίδια,
                    Aloe Vera και βιολογικό εκχύλισμα ανανά.Προστατεύει από τις ακτίνες UVA & UVB και προλαμβάνει την πρόωρη γήρανση της επιδερμίδας.Με υφή Dry - Touch: Απορροφάται γρήγορα,
                    δεν κολλάει,
                    δεν γυαλίζει και δεν αφήνει λευκά σημάδια.",

                    TextLines3 = @"<b> ΞΑΝΑ ΔΙΑΘΕΣΙΜΟ! <br> Aloe Vera Αντηλιακό Αντιγηραντικό <br> Γαλάκτωμα SPF 50 </b>",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.ANTILIAKA1.ANTILIAKA1NO6.jpg",

                    Product = new Model.Catalog.ProductModel(productwin33, wishListCart)

                }
            });





            // Three entries with pageIndex 2.
            return page3;

        }

        /// <summary>
        /// Jule page four (pageIndex 3): three Template10 entries for "23116", "23115" and "23110".
        /// The layout is the same as the previous page; only the Title differs.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage4(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page4 = new List<MagazineTemplateModel>();

            // All three SKUs on this page also appear on page three of the demo issue, where they
            // fill Template9 and Template4 slots instead of Template10.
            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "23116");
            // SimpleText1 is assigned on the line after the = sign. The literal starts at its @",
            // so that break is not part of the string.
            page4.Add(new MagazineTemplateModel
            {
                pageIndex = 3,

                Template10 = new Model.Magazine.Template10Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΣΙΓΟΥΡΗ ΠΡΟΣΤΑΣΙΑ ΓΙΑ ΚΑΘΕ <br> ΤΥΠΟ & ΑΝΑΓΚΗ ΤΗΣ ΕΠΙΔΕΡΜΙΔΑΣ",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.ANTILIAKA2.ANTILIAKA2NO1.jpg",

                    SimpleText1 =
                                @"Δροσιστική κρέμα - gel με 70 % Aloe Vera και βιολογικό εκχύλισμα ανανά.Ενυδατώνει,
                                    δροσίζει και προσφέρει ευχάριστη αίσθηση στην επιδερμίδα,
                                    χάρη στα μικροσταγονίδια νερού.Καταπραΰνει και υποστηρίζει την ανάπλαση της επιδερμίδας μετά την έκθεση στον ήλιο",

                    TextLines3 = @"<b> Aloe Vera Κρέμα - Gel After Sun </b>",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.ANTILIAKA2.ANTILIAKA2NO2.jpg",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)

                }
            });

            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "23115");
            page4.Add(new MagazineTemplateModel
            {
                pageIndex = 3,

                Template10 = new Model.Magazine.Template10Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΣΙΓΟΥΡΗ ΠΡΟΣΤΑΣΙΑ ΓΙΑ ΚΑΘΕ <br> ΤΥΠΟ & ΑΝΑΓΚΗ ΤΗΣ ΕΠΙΔΕΡΜΙΔΑΣ",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.ANTILIAKA2.ANTILIAKA2NO3.jpg",

                    SimpleText1 = @"Πρακτικό αντηλιακό σώματος σε μορφή σπρέι
                                    για τις ελαφρώς μαυρισμένες επιδερμίδες με δείκτη SPF 30.
                                    Χαρίζει εντατική ενυδάτωση, καταπραΰνει και δροσίζει.
                                    Απορροφάται αμέσως, δεν κολλάει,έχει αδιάβροχη σύνθεση.
                                    Ιδανικό για χρήση καθ΄οδόν. Με βιολογικό εκχύλισμα ανανά και υφή Dry-Touch.",

                    TextLines3 = @"<b> Aloe Vera Αντηλιακό Γαλάκτωμα <br> σε Σπρέι SPF 30 </b>",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.ANTILIAKA2.ANTILIAKA2NO4.jpg",

                    Product = new Model.Catalog.ProductModel(productwin32, wishListCart)

                }
            });


            var productwin33 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "23110");

            page4.Add(new MagazineTemplateModel
            {
                pageIndex = 3,

                Template10 = new Model.Magazine.Template10Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΣΙΓΟΥΡΗ ΠΡΟΣΤΑΣΙΑ ΓΙΑ ΚΑΘΕ <br> ΤΥΠΟ & ΑΝΑΓΚΗ ΤΗΣ ΕΠΙΔΕΡΜΙΔΑΣ",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.ANTILIAKA2.ANTILIAKA2NO5.jpg",

                    SimpleText1 = @"Ανάλαφρο αντηλιακό γαλάκτωμα σε μορφή σπρέι
                                    για χρήση στο παιδικό πρόσωπο και σώμα με δείκτη SPF 50.
                                    Με ήπια σύνθεση φιλική προς την παιδική επιδερμίδα που περιέχει Aloe Vera
                                    και βιολογικό εκχύλισμα ανανά. Παρέχει αξιόπιστη προστασία
                                    από την UVA και UVB ακτινοβολία με πολύ υψηλό δείκτη.
                                    Εφαρμόζεται εύκολα σε στεγνή αλλά και νωπή επιδερμίδα.",

                    TextLines3 = @"<b> Aloe Vera Kids Αντηλιακό <br> Γαλάκτωμα-Σπρέι SPF 50 </b>",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.ANTILIAKA2.ANTILIAKA2NO6.jpg",

                    Product = new Model.Catalog.ProductModel(productwin33, wishListCart)

                }
            });

            // Three entries with pageIndex 3.
            return page4;


        }

        /// <summary>
        /// Jule page five (pageIndex 4): two Template1 entries, for "20835" and then "23134". Each
        /// sets TextBrackets to a full paragraph and SimpleText1 to an empty literal.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage5(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page5 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20835");
            // Template1 with TextBrackets filled. On demo page two, only the second Template1
            // entry assigns TextBrackets, and there it is empty.
            page5.Add(new MagazineTemplateModel
            {
                pageIndex = 4,

                Template1 = new Model.Magazine.Template1Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΠΟΛΑΥΣΤΕ ΤΟ ΚΑΛΟΚΑΙΡΙ <br> KAΛΑ ΠΡΟΣΤΑΤΕΥΜΕΝΟΙ",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.SUMMERBAG.PICTURESUMMERBAGNO1.jpg",

                    TextLines2 = @"Δημιουργήσαμε για εσάς πρακτικά
                                    σετ με προϊόντα που σας βοηθούν να διατηρείτε
                                    την καλή σας διάθεση και να απολαμβάνετε
                                    το καλοκαίρι στο έπακρο.
                                    Αντηλιακή προστασία, αναζωογόνηση
                                    και ενυδάτωση για την επιδερμίδα.",

                    SimpleText1 = @"",

                    TextBrackets = @"<b>Το ολοκληρωμένο Σετ για το καλοκαίρι!</b><br>
                                    Προστατέψτε την επιδερμίδα σας με την Aloe Vera Αντηλιακή Λοσιόν με SPF 30,
                                    ενισχύστε την αναζωογόνηση και την ενυδάτωση της μετά την έκθεση στον ήλιο,
                                    με το Aloe Vera Σπρέι Άμεσης Δράσης και το Aloe Vera Ενυδατικό Συμπυκνωμένο Gel.
                                    Τα 3 προϊόντα έρχονται σε ένα limited edition νεσεσέρ, ιδανικό για την παραλία!",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.SUMMERBAG.PICTURESUMMERBAGNO2.jpg",

                    SimpleText2 = @"<b>DALDELIO ALOE VIA Aloe Aloe Vera <br>
                                    Summer Bag Limited edition</b>",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)

                }
            });

            // The only SKU on this page that the demo issue does not use; "20835" above also
            // appears on demo page two.
            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "23134");

            page5.Add(new MagazineTemplateModel
            {
                pageIndex = 4,

                Template1 = new Model.Magazine.Template1Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΠΟΛΑΥΣΤΕ ΤΟ ΚΑΛΟΚΑΙΡΙ <br> KAΛΑ ΠΡΟΣΤΑΤΕΥΜΕΝΟΙ",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.SUMMERBAG.PICTURESUMMERBAGNO4.jpg",

                    TextLines2 = @"<b>Τι δεν μπορεί να λείπει από την τσάντα θαλάσσης;</b><br>
                                   Το κατάλληλο προϊόν αντηλιακής προστασίας
                                   για την επιδερμίδα σας!
                                   Αποκτήστε τους πιο ισχυρούς συμμάχους
                                   κατά της αντηλιακής ακτινοβολίας,
                                   όποιες κι αν είναι οι ανάγκες σας!",

                    SimpleText1 = @"",

                    TextBrackets = @"<b>Τα απαραίτητα για τις διακοπές:</b><br>
                                    Το νέο Aloe Vera Αντηλιακό Γαλάκτωμα σε Σπρέι με SPF 30 εφαρμόζεται εύκολα
                                    και προστατεύει την επιδερμίδα, με 40% Aloe Vera και βιολογικό εκχύλισμα ανανά.
                                    Με αδιάβροχη σύνθεση που απορροφάται γρήγορα και δεν κολλάει.
                                    Μετά την παραλία, αναζωογονηθείτε με ένα δροσιστικό ντους με το Aloe Vera 2σε1 Σαμπουάν για Μαλλιά & Σώμα.
                                    Με 35% Aloe Vera και βιολογικό εκχύλισμα μπαμπού.",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.SUMMERBAG.PICTURESUMMERBAGNO3.jpg",

                    SimpleText2 = @"<b>Limited edition<br>
                                    Aloe Vera Active Sun Σετ</b>",

                    Product = new Model.Catalog.ProductModel(productwin32, wishListCart)

                }
            });



            // Two entries with pageIndex 4.
            return page5;

        }

        /// <summary>
        /// Jule page six (pageIndex 5): a Template5 entry carrying "20845", "20846" and "20849" as
        /// Product1 to Product3, then a Template10 entry for "20847". Both entries use a verbatim
        /// Title spanning three source lines, so the stored value contains newlines and indentation
        /// between its &lt;br&gt; tags.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage6(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page6 = new List<MagazineTemplateModel>();

            // Three lookups at the top, all for the Template5 entry.
            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20845");
            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20846");
            var productwin33 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20849");

            // Template5 slots as on demo page nine. Here each product's bold name closes its own
            // text block (SimpleText2, SimpleText3, SimpleText4) instead of having a separate name
            // field.
            page6.Add(new MagazineTemplateModel
            {
                pageIndex = 5,

                Template5 = new Model.Magazine.Template5Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = @"ΕΞΩΤΙΚΑ ΦΡΟΥΤΑ <br>
                              ΓΙΑ ΛΑΜΠΕΡΗ ΕΠΙΔΕΡΜΙΔΑ <br>
                              ΚΑΙ ΟΜΟΡΦΑ ΜΑΛΛΙΑ",

                    SimpleText1 = @"<b>Απολαύστε το εξωτικό άρωμα του καλοκαιριού!
                                    Τα προϊόντα των limited edition προϊόντων 
                                    Aloe Vera TROPICAL και EXOTIC
                                    περιποιούνται την επιδερμίδα και τα μαλλιά,
                                    με φυτικά εκχυλίσματα και πολύτιμα έλαια.</b>",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.FRAGIPANI.fragipani01.jpg",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.FRAGIPANI.fragipani02.jpg",

                    SimpleText2 = @"Καθαρίζει απαλά και ενυδατώνει την επιδερμίδα
                                    και τα μαλλιά μετά την έκθεση στον ήλιο. Με 15% Aloe Vera,
                                    βιολογικό εκχύλισμα ακτινίδιου και άρωμα από άνθη πλουμέριας.
                                    Ένα προϊόν vegan, φιλικό προς το περιβάλλον και με ουδέτερο pH. <br> <br>
                                    <b>Limited edition Aloe Vera<br>
                                    EXOTIC FRANGIPANI<br>
                                    Μπάρα Καθαρισμού<br>
                                    για Μαλλιά & Σώμα</b>",

                    Product1 = new Model.Catalog.ProductModel(productwin31, wishListCart),

                    SimpleImage3 = "DALDELIO.Resources.JuleMagazine.FRAGIPANI.fragipanino3.jpg",

                    SimpleText3 = @"Απαλό έλαιο σώματος σε σπρέι που περιποιείται
                                    εντατικά την επιδερμίδα
                                    μετά την έκθεση στον ήλιο και προσδίδει λαμπερή όψη.
                                    Με 40% Aloe Vera, βιολογικό εκχύλισμα ακτινίδιο
                                    και άρωμα από άνθη πλουμέριας.<br> <br>
                                    <b>Limited edition Aloe Vera<br>
                                    Exotic Frangipani<br>
                                    Έλαιο/Σπρέι Σώματος 2 Φάσεων</b>",

                    Product2 = new Model.Catalog.ProductModel(productwin32, wishListCart),

                    SimpleImage4 = "DALDELIO.Resources.JuleMagazine.FRAGIPANI.fragipanino4.jpg",

                    SimpleImage5 = "DALDELIO.Resources.JuleMagazine.FRAGIPANI.fragipanino5.jpg",

                    SimpleText4 = @"Mετά την έκθεση στον ήλιο.
                                    Η επιδερμίδα έχει ανάγκη από εντατική περιποίηση
                                    με συστατικά υψηλής ποιότητας και
                                    αποτελεσματικότητας, τα οποία ενυδατώνουν,
                                    θρέφουν, καταπραΰνουν και
                                    υποστηρίζουν την διαδικασία αναζωογόνησης<br> <br>
                                    <b>Limited edition Aloe Vera<br>
                                    EXOTIC FRANGIPANI Σετ</b>",

                    Product3 = new Model.Catalog.ProductModel(productwin33, wishListCart)
                }
            });

            // Looked up after the first entry has been added, just before the Template10 entry
            // that uses it.
            var productwin34 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20847");

            page6.Add(new MagazineTemplateModel
            {
                pageIndex = 5,

                Template10 = new Model.Magazine.Template10Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = @"ΕΞΩΤΙΚΑ ΦΡΟΥΤΑ <br>
                              ΓΙΑ ΛΑΜΠΕΡΗ ΕΠΙΔΕΡΜΙΔΑ <br>
                              ΚΑΙ ΟΜΟΡΦΑ ΜΑΛΛΙΑ",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.FRAGIPANI.fragipanino6.jpg",

                    SimpleText1 = @"Χαρίζει εντατική ενυδάτωση, δροσίζει,
                                    θρέφει και αναζωογονεί
                                    την επιδερμίδα του προσώπου.
                                    Με 50% Aloe Vera, βιολογικό εκχύλισμα
                                    dragon fruit και μπανάνας.",

                    TextLines3 = @"<b>Limited edition Aloe Vera <br>
                                   TROPICAL GLOW 2 σε 1 <br>
                                   Δροσιστική Κρέμα/Gel & Μάσκα</b>",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.FRAGIPANI.fragipanino7.jpg",

                    Product = new Model.Catalog.ProductModel(productwin34, wishListCart)
                }
            });


            // Two entries with pageIndex 5.
            return page6;

        }

        /// <summary>
        /// Jule page seven (pageIndex 6): one Template7 entry for "96649". Its ImageText4_Text
        /// marks product names inline with &lt;b&gt; tags.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage7(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page7 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "96649");
            // SimpleText1 is a regular literal with a \n escape followed by spaces. Both the
            // newline and the indentation end up inside the value, just as they do in the verbatim
            // strings.
            page7.Add(new MagazineTemplateModel
            {
                pageIndex = 6,

                Template7 = new Model.Magazine.Template7Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΥΠΕΡΟΧΗ ΑΙΣΘΗΣΗ <br> ΚΑΘΑΡΙΟΤΗΤΑΣ ΚΑΙ ΦΡΕΣΚΑΔΑΣ",

                    SimpleText1 = "<b>Κατά τους καλοκαιρινούς μήνες <br>\n                                    αναζητούμε την αίσθηση δροσιάς κάθε στιγμή.</b>",

                    ImageText4_Image = "DALDELIO.Resources.JuleMagazine.SOMA1.ΝΟ1.jpg",
                    ImageText4_Text = @"Το <b>Nutri-Repair Σαμπουάν</b> είναι κατάλληλο για όλους τους τύπους μαλλιών.
                                        Ενδείκνυται ιδιαίτερα για τα ξηρά και ταλαιπωρημένα μαλλιά. <br> <br>
                                        To <b>Aναζωογονητικό Gel για το Ντους </b> εξασφαλίζει βαθύ και απαλό
                                        καθαρισμό που αφήνει μια φυσική αίσθηση φρεσκάδας στην επιδερμίδα. <br> <br>
                                        Ο <b>2 σε 1 Shower & Shave Mousse </b> προσφέρει ήπιο καθαρισμό, βαθύ ξύρισμα που δεν ερεθίζει
                                        και δεν αφυδατώνει την επιδερμίδα.",

                    ImageText4_BackgroundColor = "#FFFFFF",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.SOMA1.ΝΟ2.jpg",

                    SimpleText2 = @"<b>Aloe Vera Σετ<br>
                                    Καθημερινής Φροντίδας<br>
                                    + Δώρο Aloe Vera 2 σε 1<br>
                                    Shower & Shave Mousse</b>",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)
                }
            });

            // One entry with pageIndex 6.
            return page7;

        }

        /// <summary>
        /// Jule page eight (pageIndex 7): one Template7 entry for "27529", with the same slots as
        /// the previous page.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage8(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page8 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "27529");
            page8.Add(new MagazineTemplateModel
            {
                pageIndex = 7,

                Template7 = new Model.Magazine.Template7Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΝΕΑ ΣΧΕΣΗ ΜΕ ΤΟ ΣΩΜΑ ΜΟΥ",

                    SimpleText1 = "<b>Λεία και αψεγάδιαστη επιδερμίδα<br>\n                                    χάρη στην ΑLOE VERA.</b>",

                    ImageText4_Image = "DALDELIO.Resources.JuleMagazine.SOMA2.ΝΟ1.jpg",
                    ImageText4_Text = @"Φέτος το καλοκαίρι οι δύο ειδικοί της περιποίησης αναλαμβάνουν να σας χαρίσουν την
                                        ομοιόμορφη όψη στην επιδερμίδα σας που ονειρεύεστε! Η Aloe Vera και το  εκχύλισμα
                                        πράσινου τσαγιού σας βοηθούν να νιώθετε πραγματικά υπέροχα με το σώμα σας στην παραλία.",

                    ImageText4_BackgroundColor = "#FFFFFF",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.SOMA2.ΝΟ2.jpg",

                    SimpleText2 = @"<b>Aloe Vera Σετ Τόνωσης</b>",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)
                }
            });

            // One entry with pageIndex 7.
            return page8;

        }

        /// <summary>
        /// Jule page nine (pageIndex 8): a Template5 entry with "20670", "20671" and "20781" as
        /// Product1 to Product3.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage9(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page9 = new List<MagazineTemplateModel>();

            // Three independent scans. For n catalog items, a missing SKU costs n predicate
            // checks, while a found one stops at its first match.
            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20670");
            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20671");
            var productwin33 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20781");

            // The text blocks contain a blank source line before the bold name. In a verbatim
            // literal that empty line is part of the value, so the break there is made of newlines
            // as well as the two <br> tags.
            page9.Add(new MagazineTemplateModel
            {
                pageIndex = 8,

                Template5 = new Model.Magazine.Template5Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΠΑΛΟΣ ΚΑΘΑΡΙΣΜΟΣ <br> ΜΕ ALOE VERA",

                    SimpleText1 = @"Καθαρίστε σε βάθος την επιδερμίδα σας, ακολουθώντας
                                    το beauty trend από την Κορέα: Double Cleansing.
                                    Αφαιρέστε το μακιγιάζ και τους ρύπους από την επιδερμίδα,
                                    με το Aloe Vera Εξισορροπιστικό Γαλάκτωμα Καθαρισμού.
                                    Στη συνέχεια, ελευθερώστε τους πόρους
                                    με την Aloe Vera Καθαριστική Λοσιόν Προσώπου.",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.KATHARISMOS.NO1.jpg",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.KATHARISMOS.NO2.jpg",

                    SimpleText2 = @"Καθαρίζει απαλά την επιδερμίδα του προσώπου,
                                    με 50% gel Aloe Vera και βιολογικό
                                    εκχύλισμα άγριου τριαντάφυλλου. <br> <br>

                                    <b>Aloe Vera Εξισορροπιστικό <br>
                                    Γαλάκτωμα Καθαρισμού</b>",

                    Product1 = new Model.Catalog.ProductModel(productwin31, wishListCart),

                    SimpleImage3 = "DALDELIO.Resources.JuleMagazine.KATHARISMOS.NO3.jpg",

                    SimpleText3 = @"Καθαρίζει, καταπραΰνει και αναζωογονεί την επιδερμίδα,
                                    με 50% gel Aloe Vera και βιολογικό εκχύλισμα
                                    άγριου τριαντάφυλλου. Χωρίς οινόπνευμα. <br> <br>

                                    <b>Aloe Vera Καθαριστική <br>
                                    Λοσιόν Προσώπου</b>",

                    Product2 = new Model.Catalog.ProductModel(productwin32, wishListCart),

                    SimpleImage4 = "DALDELIO.Resources.JuleMagazine.KATHARISMOS.NO4.jpg",

                    SimpleImage5 = "DALDELIO.Resources.JuleMagazine.KATHARISMOS.NO5.jpg",

                    SimpleText4 = @"Ο ιδανικός συνδυασμός προϊόντων για τον καθαρισμό,
                                    την αναζωογόνηση και την ενυδάτωση της επιδερμίδας.
                                    Το Γαλάκτωμα Καθαρισμού αφαιρεί απαλά τους ρύπους,
                                    ενώ η Λοσιόν Προσώπου απελευθερώνει τους πόρους
                                     και χαρίζει ενυδάτωση. <br> <br>

                                    <b>Limited edition <br>
                                    Aloe Vera Σετ Καθαρισμού Προσώπου</b>",

                    Product3 = new Model.Catalog.ProductModel(productwin33, wishListCart)
                }
            });

            // One entry with pageIndex 8.
            return page9;

        }

        /// <summary>
        /// Jule page ten (pageIndex 9): two Template2 entries, for "20762" and "20836". Unlike the
        /// other multi-entry pages in either issue, the two entries here carry different Title
        /// texts, so code that reads the model cannot assume one title per pageIndex.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage10(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page10 = new List<MagazineTemplateModel>();

            // Used by the first entry only.
            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20762");
            // Used by the second entry only; both lookups finish before either entry is built.
            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20836");

            page10.Add(new MagazineTemplateModel
            {
                pageIndex = 9,

                Template2 = new Model.Magazine.Template2Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΠΑΛΟΣ ΚΑΘΑΡΙΣΜΟΣ <br> ΜΕ ALOE VERA",

                    SimpleText1 = @"Tα ΤΟP SELLERS της  Aloe Vera περιποίησης
                                    γιορτάζουν τα 20 χρόνια, με ΝΕΟ, ΕΝΤΥΠΩΣΙΑΚΟ LOOK!",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.KATHARISMOS2.PHOTO2Ν01.jpg",

                    SimpleText2 = @"Καθαρισμός σε βάθος όπου και αν βρίσκεστε.
                                    Τα Aloe Vera Μαντηλάκια Καθαρισμού
                                    από βιοδιασπώμενο υλικό καθαρίζουν απαλά
                                    και αναζωογονούν το πρόσωπο.",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.KATHARISMOS2.PHOTO2Ν02.jpg",

                    SimpleText3 = @"Απαλά μαντηλάκια καθαρισμού
                                    για το πρόσωπο και τα χέρια,
                                    με 30 % Aloe Vera και βιολογικό
                                    εκχύλισμα άγριου τριαντάφυλλου. <br> <br>
                                    <b> Limited edition Σετ 2 τεμ. <br>
                                    Aloe Vera Περιποιητικά<br>
                                    Μαντηλάκια Καθαρισμού</b>",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)
                }
            });

            // Second Template2 entry, with its own Title. Its SimpleText2 repeats the wording of
            // SimpleText2 on the first page of this issue.
            page10.Add(new MagazineTemplateModel
            {
                pageIndex = 9,

                Template2 = new Model.Magazine.Template2Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "Ο ΗΡΩΑΣ ΤΗΣ ΕΠΙΔΕΡΜΙΔΑΣ!",

                    SimpleText1 = @"Αποκτήστε επιλεγμένα προϊόντα Aloe Vera
                                    περιποίησης σε limited edition XXL συσκευασία
                                    για περιορισμένο χρονικό διάστημα.",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.KATHARISMOS2.PHOTO2Ν03.jpg",

                    SimpleText2 = @"ΓΙΟΡΤΑΣΤΕ ΜΑΖΙ ΜΑΣ <br> ΤΑ 20 ΧΡΟΝΙΑ DALDELIO ALOE VERA! <br>
                                    <b>#20YearsAloeVera</b>",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.KATHARISMOS2.PHOTO2Ν04.jpg",

                    SimpleText3 = @"Η επιδερμίδα σας αξίζει το καλύτερο!
                                    Η Aloe Vera Προστατευτική Κρέμα με Πρόπολη
                                    έρχεται τώρα σε XXL συσκευασία!
                                    Η πλούσια σύνθεσή της περιποιείται την ιδιαίτερα
                                    ξηρή επιδερμίδα,με 79 % Aloe Vera και πρόπολη.
                                    Θρέφει εντατικά την επιδερμίδα και
                                    ενισχύει τη λειτουργία του φυσικού της φραγμού. <br> <br>

                                    <b>Limited edition <br>
                                    XXL Aloe Vera Κρέμα με Πρόπολη</b>",

                    Product = new Model.Catalog.ProductModel(productwin32, wishListCart)

                }
            });



            // Two entries with pageIndex 9.
            return page10;
        }

        /// <summary>
        /// Jule page eleven (pageIndex 10): one Template2 entry for "71060", the SKU that is
        /// Product2 on demo page ten.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage11(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page11 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "71060");
            page11.Add(new MagazineTemplateModel
            {
                pageIndex = 10,

                Template2 = new Model.Magazine.Template2Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΠΡΟΣΤΑΣΙΑ ΑΠΟ ΤΟ ΜΠΛΕ ΦΩΣ",

                    SimpleText1 = @"Ο έξυπνος ορός DALDELIO ZEITGARD <br> Blue Light Defender <br>
                                    προστατεύει την επιδερμίδα <br>
                                    από τη γήρανση που προκαλεί η έκθεση <br>
                                    στην ακτινοβολία του μπλε φωτός των οθονών. <br>
                                    Με άλγη spirulina και μπλε λωτό.",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.BLUELIGHTDEFENDER.BLUELIGHTDEFENDERΝΟ1.jpg",

                    SimpleText2 = @"<b>Εφαρμόστε τον ορό <br>
                                    σε καθαρή επιδερμίδα <br>
                                    πριν την έκθεση στο μπλε φως.</b>",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.BLUELIGHTDEFENDER.BLUELIGHTDEFENDERΝΟ2.jpg",

                    SimpleText3 = @"<b>DALDELIO ZEITGARD <br>
                                    Blue Light Defender<b>",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)
                }
            });

            // One entry with pageIndex 10.
            return page11;
        }

        /// <summary>
        /// Jule page twelve (pageIndex 11): one Template8 entry for "20606".
        /// </summary>
        List<MagazineTemplateModel> GetJulePage12(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page12 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20606");
            // Template8 as on demo pages five and ten. The ImageText5 pair carries the long
            // description, and SimpleText1 ends with the bold product name.
            page12.Add(new MagazineTemplateModel
            {
                pageIndex = 11,

                Template8 = new Model.Magazine.Template8Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΜΕΣΗ ΑΝΑΚΟΥΦΙΣΗ <br> ΣΤΙΣ ΠΡΟΒΛΗΜΑΤΙΚΕΣ ΕΠΙΔΕΡΜΙΔΕΣ",

                    ImageText5_Image = "DALDELIO.Resources.JuleMagazine.DERMAINTENSE.DERMAINTENSENO1.jpg",
                    ImageText5_Text = @"Η Aloe Vera Ρυθμιστική Κρέμα DermaIntense είναι κατάλληλη για ιδιαίτερα
                                            ταλαιπωρημένα τμήματα της επιδερμίδας που εμφανίζουν ξηρότητα, κοκκινίδες
                                            και φολίδες. Ενεργοποιεί την αναπλαστική ικανότητα της επιδερμίδας και την βοηθά
                                            να ανακτήσει την φυσική της ισορροπία. Ενισχύει τον φυσικό επιδερμικό φραγμό
                                            και σταθεροποιεί το επιπέδο υγρασίας. περιποιείται τα σημεία που παρουσιάζουν
                                            ξηρότητα, κάνει την επιδερμίδα βελούδινη και απαλή, ενώ ανακουφίζει από την
                                            ερυθρότητα και τη φαγούρα. Εφαρμόστε αρκετή ποσότητα σε καθαρή επιδερμίδα <br> 2-4
                                            φορές την ημέρα.",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.DERMAINTENSE.DERMAINTENSENO2.jpg",

                    SimpleText1 = @"Ο Ειδικός για τα πολύ απαιτητικά σημεία της επιδερμίδας.
                                    Με 20% Aloe Vera και ένα σύμπλεγμα δραστικών συστατικών από βιταμίνη Β12,
                                    έλαιο νυχτολούλουδου και εκχύλισμα βερβερίδας
                                    τα οποία αναζωογονούν την επιδερμίδα
                                    και ελαττώνουν την τραχύτητα, τις κοκκινίλες και τις φολίδες.<br><br>

                                    <b>Aloe Vera Ρυθμιστική Κρέμα DermaIntense</b>",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.DERMAINTENSE.DERMAINTENSEΝΟ3.jpg",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)
                }
            });

            // One entry with pageIndex 11.
            return page12;
        }

        /// <summary>
        /// Jule page thirteen (pageIndex 12): one Template4 entry with "80366" as Product1 and
        /// "80361" as Product2.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage13(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page13 = new List<MagazineTemplateModel>();

            // Both Template4 products are fetched before the entry is built.
            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "80366");
            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "80361");

            // Template4 as on demo pages three and eight. SimpleText3 ends with the first
            // product's bold name and SimpleText4 with the second's.
            page13.Add(new MagazineTemplateModel
            {
                pageIndex = 12,

                Template4 = new Model.Magazine.Template4Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΙΣΧΥΡΗ ΥΠΟΣΤΗΡΙΞΗ <br> ΓΙΑ ΞΕΓΝΟΙΑΣΤΟ ΚΑΛΟΚΑΙΡΙ",

                    SimpleText1 = @"<b> Tην περίοδο των διακοπών, το ανοσοποιητικό μας σύστημα επιβαρύνεται ιδιαίτερα. </b>",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.SALONICOLOSTRUM.PICTURECOLOSTRUMNO1.jpg",

                    SimpleText2 = @"Mε την κατάλληλη υποστήριξη βοηθάμε τον οργανισμό μας να ανταπεξέλθει στις προκλήσεις, ώστε να απολαμβάνουμε στο έπακρο την πιο ξέγνοιαστη εποχή του χρόνου!",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.SALONICOLOSTRUM.PICTURECOLOSTRUMNO2.jpg",

                    SimpleText3 = @"Κάψουλες που περιέχουν πρωτόγαλα σε σκόνη.Η μόνιμη κατανάλωση υποστηρίζει τη γενική ευεξία του οργανισμού.<br>
                                    <b>Limited edition Σετ 2 τεμ. <br>
                                    Colostrum Κάψουλες</b>",

                    Product1 = new Model.Catalog.ProductModel(productwin31, wishListCart),

                    SimpleImage3 = "DALDELIO.Resources.JuleMagazine.SALONICOLOSTRUM.PICTURECOLOSTRUMNO3.jpg",

                    SimpleText4 = @"Πρωτόγαλα σε υγρή μορφή,
                                    για άμεση κατανάλωση και γρήγορη υποστήριξη.Προϊόν υψηλότατης ποιότητας που δεν έχει υποστεί παστερίωση,
                                    χωρίς λίπος και καζεΐνη. <br>
                                    <b>Colostrum Liquid</b>",

                    Product2 = new Model.Catalog.ProductModel(productwin32, wishListCart)

                }
            });
            // One entry with pageIndex 12.
            return page13;
        }

        /// <summary>
        /// Jule page fourteen (pageIndex 13): one Template1 entry for "80528". It sets TextLines2,
        /// SimpleText1 and SimpleText2 but not TextBrackets, and it shares its Title string with
        /// the previous page.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage14(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page14 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "80528");

            page14.Add(new MagazineTemplateModel
            {
                pageIndex = 13,

                Template1 = new Model.Magazine.Template1Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΙΣΧΥΡΗ ΥΠΟΣΤΗΡΙΞΗ <br> ΓΙΑ ΞΕΓΝΟΙΑΣΤΟ ΚΑΛΟΚΑΙΡΙ",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.CISTUS.PICTURECISTUSnΟ1.jpg",

                    TextLines2 = @"Mε την κατάλληλη υποστήριξη βοηθάμε τον οργανισμό μας να ανταπεξέλθει στις προκλήσεις
                                    ώστε να απολαμβάνουμε στο έπακρο την πιο ξέγνοιαστη εποχή του χρόνου!",

                    SimpleText1 = @"Οι κάψουλες περιέχουν εκχύλισμα Cistus Incanus, βιταμίνη C και ψευδάργυρο, για την υποστήριξη της άμυνας του οργανισμού.
                                    Το σπρέι ψεκάζεται απευθείας στο στόμα και υποστηρίζει άμεσα, με <br> εκχύλισμα κίστου και βιταμίνη C.",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.CISTUS.PICTURECISTUSnΟ2.jpg",

                    SimpleText2 = @"<b>Limited edition Σετ 2 τεμ. Cistus Incanus Κάψουλες + δώρο Cistus Incanus Σπρέι</b>",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)
                }
            });
            // One entry with pageIndex 13.
            return page14;
        }

        /// <summary>
        /// Jule page fifteen (pageIndex 14): one Template9 entry for "81110", one of two Template9
        /// entries in this issue; the other is on page twenty-two.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage15(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page15 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "81110");

            // TextLines1 interleaves bold headings with plain lines and puts three <br> tags
            // before the product name.
            page15.Add(new MagazineTemplateModel
            {
                pageIndex = 14,

                Template9 = new Model.Magazine.Template9Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΧΑΛΑΡΩΣΤΕ & ΦΟΡΤΙΣΤΕ <br> ΤΙΣ ΜΠΑΤΑΡΙΕΣ ΤΟΥ ΟΡΓΑΝΙΣΜΟΥ ΣΑΣ",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.ΝΙGHTΜΑSTER.PICTURENIGHTMASTERn1.jpg",

                    SimpleText1 = @"<b>Δώστε στο σώμα σας αυτά που χρειάζεται κάθε νύχτα:</b> <br>
                                    Το Mind Master περιέχει ένα σύμπλεγμα θρεπτικών συστατικών που υποστηρίζει τις διεργασίες
                                    αναζωογόνησης του σώματος κατά τη διάρκεια της νύχτας. Με L-τρυπτοφάνη,
                                    βιταμίνες του συμπλέγματος Β, <br> μαγνήσιο και ψευδάργυρο.",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.ΝΙGHTΜΑSTER.PICTURENIGHTMASTERn2.jpg",

                    TextLines1 = @"<b>ΑΠΟΚΟΙΜΗΘΕΙΤΕ ΓΡΗΓΟΡΑ: </b> <br>
                                    Σας βοηθά να χαλαρώσετε <br><br>
                                        <b>ΚΟΙΜΗΘΕΙΤΕ ΒΑΘΙΑ:</b><br>
                                    Βελτιώνει την ποιότητα του ύπνου <br><br>
                                        <b>ΞΥΠΝΗΣΤΕ ΞΕΚΟΥΡΑΣΤΟΙ:</b><br>
                                    Βαθιά αναζωογόνηση κατά<br>
                                     τη διάρκεια του ύπνου<br><br><br>
                                    <b>DALDELIO LIFETAKT Night Master</b>",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)
                }
            });
            // One entry with pageIndex 14.
            return page15;
        }

        /// <summary>
        /// Jule page sixteen (pageIndex 15): one Template3 entry with "81156" as Product1 and
        /// "81157" as Product2. SimpleText2 and SimpleText4 hold the same bold name text.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage16(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page16 = new List<MagazineTemplateModel>();

            // The two lookups fill Product1 and Product2 in that order.
            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "81156");
            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "81157");
            // All four image names share the LRGO1send segment, and the Title mixes Latin words
            // with a <br>.
            page16.Add(new MagazineTemplateModel
            {
                pageIndex = 15,

                Template3 = new Model.Magazine.Template3Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "Go Further.Go Higher. <br> DALDELIO:GO.",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.LRGO1send.PICTURELRGO1NO1.jpg",

                    SimpleText1 = @"<b> Κατακτήστε τους στόχους σας εύκολα και με σύστημα.
                                        Το ολοκληρωμένο σύστημα DALDELIO: GO
                                        σας υποστηρίζει πριν, κατά τη διάρκεια
                                    και μετά την προπόνηση. </b>",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.LRGO1send.PICTURELRGO1NO2.jpg",

                    SimpleText2 = @"<b>DALDELIO:GO Σύστημα Προϊόντων ΣΕΤ I</b>",

                    Product1 = new Model.Catalog.ProductModel(productwin31, wishListCart),

                    SimpleImage3 = "DALDELIO.Resources.JuleMagazine.LRGO1send.PICTURELRGO1NO3.jpg",

                    SimpleText3 = @"Η κατάλληλη υποστήριξη για κάθε φάση προπόνησης.
                                    Ενίσχυσε τη λειτουργία του μεταβολισμού της ενέργειας πριν από την προπόνηση,
                                    διατήρησε σταθερή την απόδοση και την αντοχή σου
                                    και υποστήριξε την ανάπτυξη και την αναζωογόνηση των μυών μετά την άσκηση.",

                    SimpleImage4 = "DALDELIO.Resources.JuleMagazine.LRGO1send.PICTURELRGO1NO4.jpg",

                    SimpleText4 = @"<b>DALDELIO:GO Σύστημα Προϊόντων ΣΕΤ I</b>",

                    Product2 = new Model.Catalog.ProductModel(productwin32, wishListCart)
                }
            });
            // One entry with pageIndex 15.
            return page16;
        }

        /// <summary>
        /// Jule page seventeen (pageIndex 16): one Template5 entry with "81160", "81154" and
        /// "81155" as Product1 to Product3. It shares its Title with the previous page.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage17(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page17 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "81160");

            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "81154");

            var productwin33 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "81155");


            // SimpleText1 is a regular literal built with \n escapes. Its bold block starts
            // partway through one of the escaped lines.
            page17.Add(new MagazineTemplateModel
            {
                pageIndex = 16,

                Template5 = new Model.Magazine.Template5Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "Go Further.Go Higher. <br> DALDELIO:GO.",

                    SimpleText1 = "Συγκεντρώσου στους προσωπικούς σου στόχους και βελτιστοποίησε τις\n                                    επιδόσεις σου. Δώσε στο σώμα σου ακριβώς αυτά που το υποστηρίζουν,\n                                    με τον κατάλληλο συνδυασμό θρεπτικών συστατικών, ειδικά για κάθε\n                                    διαφορετική φάση προπόνησης.<b> <br> Θέσε νέες προκλήσεις για το σώμα σου,\n                                    ξεπέρασε τα όρια σου και γίνε η καλύτερη εκδοχή του εαυτού σου!</b>",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.LRGO2send.PICTURELRGO2NO1.jpg",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.LRGO2send.PICTURELRGO2NO2.jpg",

                    SimpleText2 = @"Οι νέες DALDELIO:GO POST Performance Μπάρες βοηθούν την αναζωογόνηση και την ανάπτυξη των μυών μετά την προπόνηση.
                                    Επιλέξτε ανάμεσα στη φρουτώδη γεύση Λεμόνι ή την σοκολατένια γεύση Choco Brownie. <br> <br>
                                    <b>Limited edition DALDELIO:GO POST Performance Μπάρες Σετ 2 τεμ. ελεύθερης επιλογής</b>",

                    Product1 = new Model.Catalog.ProductModel(productwin31, wishListCart),

                    SimpleImage3 = "DALDELIO.Resources.JuleMagazine.LRGO2send.PICTURELRGO2NO3.jpg",

                    SimpleText3 = "<b>DALDELIO:GO Post Performance Μπάρες Λεμόνι</b>",

                    Product2 = new Model.Catalog.ProductModel(productwin32, wishListCart),

                    SimpleImage4 = "DALDELIO.Resources.JuleMagazine.LRGO2send.PICTURELRGO2NO4.jpg",

                    SimpleImage5 = "DALDELIO.Resources.JuleMagazine.LRGO2send.PICTURELRGO2NO5.jpg",

                    SimpleText4 = "<b>DALDELIO:GO Post Performance Μπάρες Σοκολάτα</b>",

                    Product3 = new Model.Catalog.ProductModel(productwin33, wishListCart)

                }
            });
            // One entry with pageIndex 16.
            return page17;
        }

        /// <summary>
        /// Jule page eighteen (pageIndex 17): two Template2 entries, for "25033" and then "25072",
        /// under one Title.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage18(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page18 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "25033");
            page18.Add(new MagazineTemplateModel
            {
                pageIndex = 17,

                Template2 = new Model.Magazine.Template2Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΚΑΘΑΡΙΟΤΗΤΑ ΚΑΙ ΦΡΕΣΚΑΔΑ",

                    SimpleText1 = "<b>Απόλαυσε το καλοκαίρι με μια υπέροχη αίσθηση καθαριότητας και φρεσκάδας.</b>",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.MICROSILVER1.PHOTOMICROSILVER1ΝΟ1.jpg",

                    SimpleText2 = @"Αξιόπιστη προστασία από τα βακτήρια που προκαλούν κακοσμία, που διαρκεί έως 24 ώρες.
                                Με απαλή σύνθεση που περιποιείται την επιδερμίδα στην ευαίσθητη περιοχή της μάσχάλης
                                και αφήνει μια ευχάριστη αίσθηση φρεσκάδας.
                                Με ταλκ που απορροφά την υγρασία & δεξπανθενόλη που περιποιείται την ευαίσθητη επιδερμίδα.",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.MICROSILVER1.PHOTOMICROSILVER1ΝΟ2.jpg",

                    SimpleText3 = "<b>DALDELIO MICROSILVER PLUS <br>\n                                    Αποσμητικό Roll - on</b>",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)
                }
            });

            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "25072");
            // The second entry mirrors the first: a bold lead in SimpleText1, the description in
            // SimpleText2, and the bold name in SimpleText3.
            page18.Add(new MagazineTemplateModel
            {
                pageIndex = 17,

                Template2 = new Model.Magazine.Template2Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΚΑΘΑΡΙΟΤΗΤΑ ΚΑΙ ΦΡΕΣΚΑΔΑ",

                    SimpleText1 = @"<b>Καθαρίζει και περιποιείται τα μαλλιά και την επιδερμίδα του κεφαλιού.</b>",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.MICROSILVER1.PHOTOMICROSILVER1ΝΟ3.jpg",

                    SimpleText2 = @"Σαμπουάν με ήπια σύνθεση, που μειώνει άμεσα την πιτυρίδα ήδη από το πρώτο λούσιμο
                                    και προλαμβάνει την επανεμφάνισή της.Για την ευαίσθητη και ξηρή επιδερμίδα του κεφαλιού,
                                    με τάση κνησμού.",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.MICROSILVER1.PHOTOMICROSILVER1ΝΟ4.jpg",

                    SimpleText3 = @"<b>DALDELIO MICROSILVER PLUS <br>
                                       Σαμπουάν κατά της Πιτυρίδας</b>",

                    Product = new Model.Catalog.ProductModel(productwin32, wishListCart)
                }
            });


            // Two entries with pageIndex 17.
            return page18;
        }

        /// <summary>
        /// Jule page nineteen (pageIndex 18): two Template2 entries, for "25140" and then "25051",
        /// with the same Title string as page eighteen.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage19(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page19 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "25140");
            page19.Add(new MagazineTemplateModel
            {
                pageIndex = 18,

                Template2 = new Model.Magazine.Template2Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΚΑΘΑΡΙΟΤΗΤΑ ΚΑΙ ΦΡΕΣΚΑΔΑ",

                    SimpleText1 = @"<b>Καταπολεμά τα μικρόβια <br> της στοματικής 
                                    κοιλότητας,<br> όπως βακτήρια και ιούς.</b>",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.MICROSILVER2.PHOTOMICROSILVER2NO1.jpg",

                    SimpleText2 = @"Προστατεύει αποτελεσματικά τα δόντια
                                    και τα ούλα από την πλάκα, την τερηδόνα και την ουλίτιδα.
                                    Με Aloe Vera που ενισχύει τα ούλα, φασκόμηλο και εχινάκεια
                                    που ρυθμίζουν τον βλεννογόνο του στόματος και μέντα για αίσθηση φρεσκάδας.",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.MICROSILVER2.PHOTOMICROSILVER2ΝΟ2.jpg",

                    SimpleText3 = @"<b>DALDELIO MICROSILVER PLUS <br>
                                    Σπρέι Στόματος</b>",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)
                }
            });

            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "25051");

            page19.Add(new MagazineTemplateModel
            {
                pageIndex = 18,

                Template2 = new Model.Magazine.Template2Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΚΑΘΑΡΙΟΤΗΤΑ ΚΑΙ ΦΡΕΣΚΑΔΑ",

                    SimpleText1 = @"<b>Καταπολεμά τα μικρόβια,<br> όπως βακτήρια και ιούς.</b>",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.MICROSILVER2.PHOTOMICROSILVER2ΝΟ3.jpg",

                    SimpleText2 = @"Με ZIN'CITE & δεξπανθενόλη, συστατικά
                                    που σχηματίζουν μια προστατευτική μεμβράνη στην επιδερμίδα
                                    και προστατεύουν από την ακτινοβολία UVA/UVB.
                                    Η σύνθεση του απορροφάται γρήγορα και δεν κολλάει.",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.MICROSILVER2.PHOTOMICROSILVER2ΝΟ4.jpg",

                    SimpleText3 = @"<b>DALDELIO MICROSILVER PLUS <br>
                                    Gel για τα Χέρια</b>",

                    Product = new Model.Catalog.ProductModel(productwin32, wishListCart)
                }
            });
            // Two entries with pageIndex 18.
            return page19;
        }

        /// <summary>
        /// Jule page twenty (pageIndex 19): one Template3 entry pairing "26138" as Product1 and
        /// "26137" as Product2. These are the same SKUs in the same slots as the Template3 entry of
        /// demo page twelve.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage20(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page20 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "26138");

            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "26137");

            page20.Add(new MagazineTemplateModel
            {
                pageIndex = 19,

                Template3 = new Model.Magazine.Template3Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΛΛΑΞΤΕ ΤΗ ΔΙΑΘΕΣΗ ΣΑΣ",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.SOULOFNATURE1.PICTURESOULOFNATURE1NO1.jpg",

                    SimpleText1 = @"Το Σπρέι Προσώπου & Σώματος δροσίζει και περιποιείται την επιδερμίδα,
                                    με πολύτιμα, 98% φυσικά συστατικά και 100 % φυσικά αιθέρια έλαια.Για άμεση αναζωογόνηση,
                                    στο σπίτι αλλά και στον δρόμο.",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.SOULOFNATURE1.PICTURESOULOFNATURE1NO2.jpg",

                    SimpleText2 = @"<b>Limited edition Cheerful SOUL <br> Σπρέι Προσώπου & Σώματος </b>",

                    Product1 = new Model.Catalog.ProductModel(productwin31, wishListCart),

                    SimpleImage3 = "DALDELIO.Resources.JuleMagazine.SOULOFNATURE1.PICTURESOULOFNATURE1NO3.jpg",

                    SimpleText3 = @"Δημιουργήστε μια υπέροχη ατμόσφαιρα και απολαύστε τα καλοκαιρινά βράδια στο μπαλκόνι σας.
                                    Το κερί εξωτερικού χώρου έχει κιτρώδες άρωμα που κρατά μακριά τα κουνούπια.
                                    Χρόνος καύσης: τουλάχιστον 20 ώρες.  Σε δοχείο από ανακυκλωμένο γυαλί, με διπλό φιτίλι από βαμβάκι.",

                    SimpleImage4 = "DALDELIO.Resources.JuleMagazine.SOULOFNATURE1.PICTURESOULOFNATURE1NO4.jpg",

                    SimpleText4 = @"<b>Limited edition CHEERFUL SOUL <br> Αρωματικό Κερί Εξωτερικού Χώρου</b>",

                    Product2 = new Model.Catalog.ProductModel(productwin32, wishListCart)
                }
            });

            // One entry with pageIndex 19.
            return page20;

        }

        /// <summary>
        /// Jule page twenty-one (pageIndex 20): a Template10 entry for "26106", then a Template4
        /// entry with "26103" as Product1 and "26100" as Product2.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage21(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page21 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "26106");
            page21.Add(new MagazineTemplateModel
            {
                pageIndex = 20,

                Template10 = new Model.Magazine.Template10Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΛΛΑΞΤΕ ΤΗ ΔΙΑΘΕΣΗ ΣΑΣ",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.SOULOFNATURE2A.SOULOFNATURE2ΑΝΟ1.jpg",

                    SimpleText1 = @"Το Relaxed Soul Gel για το Ντους σαγηνεύει τις αισθήσεις και καθαρίζει απαλά την επιδερμίδα,
                                    ενώ το Relaxed Soul Body Butter περιποιείται σε βάθος, με βούτυρο καριτέ και αμυγδαλέλαιο.
                                    Για άμεση αίσθηση χαλάρωσης, εφαρμόστε το Relaxed Soul Roll-on στον αυχένα ή
                                    στους καρπούς και αφήστε πίσω το άγχος της καθημερινότητας.",

                    TextLines3 = @"<b>Limited edition Σετ Relaxed SOUL </b>",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.SOULOFNATURE2A.SOULOFNATURE2ΑΝΟ2.jpg",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)
                }
            });

            // Both Template4 products are fetched after the first entry has been added.
            var productwin32 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "26103");

            var productwin33 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "26100");
            page21.Add(new MagazineTemplateModel
            {
                pageIndex = 20,

                Template4 = new Model.Magazine.Template4Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΑΛΛΑΞΤΕ ΤΗ ΔΙΑΘΕΣΗ ΣΑΣ",

                    SimpleText1 = "<b>Δημιουργήστε μια βραδινή ρουτίνα χαλάρωσης και αρωματοθεραπείας.</b>",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.SOULOFNATURE2B.SOULOFNATURE2ΒNO1.jpg",

                    SimpleText2 = @"Απολαύστε το χαλαρωτικό άρωμα του Relaxed Soul κατά τη διάρκεια της νύχτας,
                                    με υπέροχο άρωμα από αιθέρια έλαια περγαμόντου, λεβάντας, νερόλι και σανδαλόξυλου.",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.SOULOFNATURE2B.SOULOFNATURE2ΒNO2.jpg",

                    SimpleText3 = @"Το Σπρέι για τον Χώρο και τα Μαξιλάρια, με 100% φυσικά αιθέρια έλαια,
                                    δημιουργεί μια ατμόσφαιρα θαλπωρής και μετατρέπει το υπνοδωμάτιο σε μια όαση χαλάρωσης. <br> <br>
                                    <b>Relaxed SOUL Σπρέι για τον Χώρο και τα Μαξιλάρια</b>",

                    Product1 = new Model.Catalog.ProductModel(productwin32, wishListCart),

                    SimpleImage3 = "DALDELIO.Resources.JuleMagazine.SOULOFNATURE2B.SOULOFNATURE2ΒNO3.jpg",

                    SimpleText4 = @"Προσθέστε 3-5 σταγόνες από τον συνδυασμό 100% φυσικών αιθέριων ελαίων στο diffuser σας
                                    και δημιουργήστε μια ευχάριστη ατμόσφαιρα ηρεμίας και ευεξίας στον χώρο. <br> <br>
                                    <b>Relaxed SOUL Συνδυασμός Αιθέριων Ελαίων</b>",

                    Product2 = new Model.Catalog.ProductModel(productwin33, wishListCart)
                }
            });



            // Two entries with pageIndex 20.
            return page21;

        }

        /// <summary>
        /// Jule page twenty-two (pageIndex 21): one Template9 entry for "20837"; it is the last
        /// page of this issue.
        /// </summary>
        List<MagazineTemplateModel> GetJulePage22(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand, Model.ShoppingCart.ShoppingCartOutputDto wishListCart)
        {
            var page22 = new List<MagazineTemplateModel>();

            var productwin31 = products.Where(w => w != null).FirstOrDefault(w => w.SKU == "20837");
            // TextLines1 is a long verbatim paragraph with no <br> until its end, so its line
            // breaks exist only as stored newline characters.
            page22.Add(new MagazineTemplateModel
            {
                pageIndex = 21,

                Template9 = new Model.Magazine.Template9Model(MoveToWishListCommand, QuantityChangeCommand)
                {

                    Title = "ΕΝΥΔΑΤΩΣΗ ΓΙΑ ΟΛΗ ΤΗΝ ΟΙΚΟΓΕΝΕΙΑ",

                    SimpleImage1 = "DALDELIO.Resources.JuleMagazine.OPISTHOFILO.OPISTHOFILONO1.jpg",

                    SimpleText1 = @"Πλούσια, μη λιπαρή κρέμα για πρόσωπο και σώμα.
                                    Με 35 % Aloe Vera και βιολογικό εκχύλισμα μανόλιας,
                                    για βελούδινη, αισθητά απαλή επιδερμίδα.
                                    Αποκτήστε τη τώρα σε XXL μέγεθος για όλη την οικογένεια!",

                    SimpleImage2 = "DALDELIO.Resources.JuleMagazine.OPISTHOFILO.OPISTHOFILONO2.jpg",

                    TextLines1 = @"Το βιολογικό εκχύλισμα μανόλιας
                                    έχει στυπτική επίδραση
                                    στον επιδερμικό ιστό.
                                    Ο επιδερμικός ιστός συστέλλεται και
                                    κρατά έτσι σταθερά τα ενεργά συστατικά.
                                    Οι πόροι μικραίνουν και
                                    η όψη της επιδερμίδας βελτιώνεται.
                                    Το βιολογικό εκχύλισμα μανόλιας
                                    έχει επίσης αντιοξειδωτική δράση.
                                    Προστατεύει επίσης από τις βλαβερές
                                     επιδράσεις της υπεριώδους
                                     ηλιακής ακτινοβολίας.
                                    Στο βιολογικό εκχύλισμα μανόλης
                                    αποδίδεται αντιβακτηριακή και
                                    αντιφλεγμονώδης δράση. <br> <br>
                                    <b> Limited edition XXL Aloe Vera Απαλή Κρέμα </b>",

                    Product = new Model.Catalog.ProductModel(productwin31, wishListCart)
                }
            });
            // One entry, which closes the Jule issue's list.
            return page22;
        }


        #endregion


        /// <summary>
        /// Assembles the thirteen-page demo issue: 27 entries with pageIndex 0 through 12, in page
        /// order. products is scanned 36 times in total, once per SKU. For example, a 500-item
        /// catalog that lacks every SKU costs 36 × 500 = 18,000 predicate checks, while found items
        /// stop their scan early. Every entry is built even when its products are absent.
        /// </summary>
        public List<MagazineTemplateModel> GetMagazineTemplateAllDemoData(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand)
        {

            // Read once and passed to every ProductModel on every page, so all products in this
            // result are built against the same wish-list object. A later call re-reads it.
            var wishListCart = Extensions.PreferencesExtension.GetWishList();

            // Filled only by the AddRange calls below, so its final order is the call order of the
            // page builders.
            var magazine = new List<MagazineTemplateModel>();

            // The page builders must be called in ascending order. The list is never sorted
            // afterwards, so moving a call moves that page's entries in the output while their
            // pageIndex stays the same.
            magazine.AddRange(GetPage1(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetPage2(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetPage3(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetPage4(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetPage5(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetPage6(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetPage7(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetPage8(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetPage9(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetPage10(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetPage11(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetPage12(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            // Last demo page. A new page needs its own builder that uses pageIndex 13, with its
            // call appended after this one.
            magazine.AddRange(GetPage13(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));

            // Returns the concatenated list. It is created fresh on each call, so a caller can
            // modify it without affecting later builds.
            return magazine;

        }

        /// <summary>
        /// Assembles the twenty-two-page Jule issue the same way: 33 entries with pageIndex 0
        /// through 21, from 43 SKU lookups against products. Every model it creates is separate
        /// from those of the demo build. Only what the caller passes in, and the DTOs found in
        /// products, can be shared between the two results.
        /// </summary>
        public List<MagazineTemplateModel> GetMagazineTemplateAllJuleData(List<ProductDto> products, ICommand MoveToWishListCommand, ICommand QuantityChangeCommand)
        {

            // A separate GetWishList call from the demo builder, so each build captures whatever
            // that call returns at its own call time.
            var wishListCart = Extensions.PreferencesExtension.GetWishList();

            var magazine = new List<MagazineTemplateModel>();

            // Same ordering rule as the demo build: the sequence of calls decides the output
            // order.
            magazine.AddRange(GetJulePage1(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage2(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage3(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage4(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage5(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage6(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage7(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage8(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage9(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage10(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage11(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage12(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage13(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage14(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage15(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage16(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage17(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage18(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage19(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage20(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            magazine.AddRange(GetJulePage21(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));
            // Page twenty-two; its pageIndex 21 is the highest in this issue.
            magazine.AddRange(GetJulePage22(products, MoveToWishListCommand, QuantityChangeCommand, wishListCart));

            // A new list on each call. pageIndex values restart at 0 in this issue, so a caller
            // that combines both issues in one list cannot tell them apart by pageIndex alone.
            return magazine;

        }
    }
}
