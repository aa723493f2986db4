// Stand-in for the shop's REST server: the shop's data, held in memory and loaded at start from
// data.json, and every answer computed from it and the request.
using System.Globalization;
using System.Net;
using System.Text.Json.Nodes;

namespace ShopServer
{
    public class Shop
    {
        readonly object gate = new object();
        readonly JsonObject data;
        readonly Dictionary<string, (int CustomerId, DateTime Expires)> tokens = new Dictionary<string, (int, DateTime)>();

        /// <summary>Quantities per (customer, store), by product id.</summary>
        public Dictionary<(int Customer, int Store), Dictionary<int, int>> Carts { get; } = new Dictionary<(int, int), Dictionary<int, int>>();
        public JsonArray Orders { get; } = new JsonArray();
        public JsonArray Customers => (JsonArray)data["customers"];
        public JsonArray Notifications => (JsonArray)data["notifications"];
        public JsonArray Products => (JsonArray)data["products"];
        public JsonObject AppVersions => (JsonObject)data["app_versions"];
        public JsonObject Data => data;

        public Shop(string dataPath)
        {
            data = JsonNode.Parse(File.ReadAllText(dataPath)).AsObject();
        }

        static IEnumerable<JsonObject> Items(JsonNode array) => ((JsonArray)array).Select(n => n.AsObject());
        static int Int(JsonNode node, string name) => node?[name]?.GetValue<int>() ?? 0;
        static string Str(JsonNode node, string name) => node?[name]?.GetValue<string>();
        static bool Bool(JsonNode node, string name) => node?[name]?.GetValue<bool>() ?? false;
        static double? Num(JsonNode node, string name) => node?[name]?.GetValue<double>();
        static string Money(double value) => value.ToString("0.00", CultureInfo.InvariantCulture) + " €";
        static JsonNode Copy(JsonNode node) => node?.DeepClone();

        T Locked<T>(Func<T> answer) { lock (gate) return answer(); }

        // Stores and versions

        public JsonNode Stores(bool all) => new JsonArray(Items(data["stores"]).Where(s => all || Bool(s, "published"))
            .Select(s => (JsonNode)new JsonObject { ["id"] = Int(s, "id"), ["name"] = Str(s, "name") }).ToArray());

        JsonObject Store(int storeId) => Items(data["stores"]).FirstOrDefault(s => Int(s, "id") == storeId)
            ?? throw new Refusal("store", "Store not found", HttpStatusCode.NotFound);

        public JsonNode StoreInfo(int storeId)
        {
            var store = Store(storeId);
            return new JsonObject
            {
                ["id"] = storeId,
                ["name"] = Str(store, "name"),
                ["store_payments"] = new JsonArray(Items(store["payments"]).Select(p => { var c = Copy(p); c["store_id"] = storeId; return c; }).ToArray()),
                ["store_string_resources"] = new JsonArray(Items(store["strings"]).Select(r => { var c = Copy(r); c["store_id"] = storeId; return c; }).ToArray())
            };
        }

        public JsonNode Versions() => Copy(data["app_versions"]);

        // Tokens and customers

        public bool TokenIsValid(string token) => Locked(() => tokens.TryGetValue(token, out var t) && t.Expires > DateTime.UtcNow && FindCustomer(t.CustomerId) != null);

        JsonObject FindCustomer(int id) => Items(Customers).FirstOrDefault(c => Int(c, "id") == id);

        JsonObject CustomerOrRefuse(int id) => FindCustomer(id) ?? throw new Refusal("customer", "Customer not found", HttpStatusCode.NotFound);

        int NextId(JsonNode array, string name) => Items(array).Select(i => Int(i, name)).DefaultIfEmpty(0).Max() + 1;

        public JsonNode Token(int storeId, bool isGuest, string userName, string password) => Locked(() =>
        {
            Store(storeId);
            JsonObject customer;
            if (isGuest)
            {
                customer = new JsonObject { ["id"] = NextId(Customers, "id"), ["store_id"] = storeId, ["is_guest"] = true, ["role_id"] = 4, ["addresses"] = new JsonArray() };
                Customers.Add(customer);
            }
            else
            {
                customer = Items(Customers).FirstOrDefault(c => !Bool(c, "is_guest")
                    && string.Equals(Str(c, "email"), userName, StringComparison.OrdinalIgnoreCase) && Str(c, "password") == password
                    && (Int(c, "store_id") == storeId || Int(c, "store_id") == 0))
                    ?? throw new Refusal("login", "The credentials provided are incorrect");
            }
            var token = Guid.NewGuid().ToString("N");
            var expires = DateTime.UtcNow.AddDays(1);
            tokens[token] = (Int(customer, "id"), expires);
            return new JsonObject
            {
                ["access_token"] = token,
                ["token_type"] = "Bearer",
                ["expires_in"] = 86400,
                ["customer_id"] = Int(customer, "id"),
                ["customer_guid"] = Guid.NewGuid().ToString(),
                ["is_guest"] = isGuest,
                ["expires_in_date"] = expires,
                ["is_admin"] = Bool(customer, "is_admin")
            };
        });

        static readonly string[] CustomerFields = { "first_name", "last_name", "partner_code", "id_number", "address", "email", "phone_number", "store_id", "role_id" };

        public JsonNode Customer(int customerId) => Locked(() =>
        {
            var customer = CustomerOrRefuse(customerId);
            var answer = new JsonObject();
            foreach (var field in CustomerFields) answer[field] = Copy(customer[field]);
            return answer;
        });

        public JsonNode Register(JsonObject body) => Locked(() =>
        {
            var email = Str(body, "email");
            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(Str(body, "password")))
                throw new Refusal("email", "Email and password are required");
            if (Items(Customers).Any(c => !Bool(c, "is_guest") && string.Equals(Str(c, "email"), email, StringComparison.OrdinalIgnoreCase)))
                throw new Refusal("email", "The specified email already exists");
            // A guest who registers becomes that customer; anyone else is a new customer.
            var customer = FindCustomer(Int(body, "customer_id"));
            if (customer == null || !Bool(customer, "is_guest"))
            {
                customer = new JsonObject { ["id"] = NextId(Customers, "id"), ["addresses"] = new JsonArray() };
                Customers.Add(customer);
            }
            foreach (var field in CustomerFields.Concat(new[] { "password", "area", "postal_code" })) customer[field] = Copy(body[field]);
            customer["is_guest"] = false;
            return new JsonObject { ["email"] = email, ["customer_guid"] = Guid.NewGuid().ToString(), ["customer_id"] = Int(customer, "id"), ["store_id"] = Int(customer, "store_id") };
        });

        public JsonNode Update(JsonObject body) => Locked(() =>
        {
            var customer = CustomerOrRefuse(Int(body, "customer_id"));
            foreach (var field in new[] { "first_name", "last_name", "partner_code", "id_number", "address", "phone_number", "role_id" })
                if (body.ContainsKey(field)) customer[field] = Copy(body[field]);
            return (JsonNode)true;
        });

        public JsonNode RegisterPushToken(JsonObject body) => Locked(() =>
        {
            var customer = CustomerOrRefuse(Int(body, "customer_id"));
            customer["push_token"] = Str(body, "token");
            customer["device_platform"] = Str(body, "device_platform");
            return (JsonNode)true;
        });

        public JsonNode AddAddress(JsonObject body) => Locked(() =>
        {
            var customer = CustomerOrRefuse(Int(body, "customer_id"));
            var address = (JsonObject)Copy(body);
            address["address_id"] = Items(Customers).SelectMany(c => Items(c["addresses"] ?? new JsonArray())).Select(a => Int(a, "address_id")).DefaultIfEmpty(0).Max() + 1;
            ((JsonArray)customer["addresses"]).Add(address);
            return Copy(address);
        });

        public JsonNode Addresses(int customerId) => Locked(() => Copy(CustomerOrRefuse(customerId)["addresses"]));

        public JsonNode RemoveAddress(int addressId, int customerId) => Locked(() =>
        {
            var addresses = (JsonArray)CustomerOrRefuse(customerId)["addresses"];
            var address = Items(addresses).FirstOrDefault(a => Int(a, "address_id") == addressId)
                ?? throw new Refusal("address", "Address not found", HttpStatusCode.NotFound);
            addresses.Remove(address);
            return (JsonNode)true;
        });

        public JsonNode PasswordRecovery(string email) => Locked(() =>
        {
            var customer = Items(Customers).FirstOrDefault(c => !Bool(c, "is_guest") && string.Equals(Str(c, "email"), email, StringComparison.OrdinalIgnoreCase))
                ?? throw new Refusal("email", "No customer has this email");
            customer["password_recovery_requested"] = DateTime.UtcNow;
            return Customer(Int(customer, "id"));
        });

        public JsonNode RemoveCustomer(int customerId) => Locked(() =>
        {
            Customers.Remove(CustomerOrRefuse(customerId));
            return (JsonNode)true;
        });

        // Catalog

        public JsonNode Categories(int storeId) => Copy(data["categories"]);

        public JsonNode Dashboard(int storeId)
        {
            Store(storeId);
            return Copy(data["dashboard"]);
        }

        JsonObject Product(int id) => Items(data["products"]).FirstOrDefault(p => Int(p, "id") == id);

        static bool InStore(JsonObject product, int storeId) => product["store_ids"] == null || storeId == 0 || product["store_ids"].AsArray().Any(n => n.GetValue<int>() == storeId);

        /// <summary>A product in the app's shape, with its prices written out.</summary>
        static JsonObject ProductAnswer(JsonObject product)
        {
            var answer = (JsonObject)Copy(product);
            answer.Remove("category_ids");
            answer.Remove("store_ids");
            var price = Num(product, "price_value") ?? 0;
            answer["price"] = Money(price);
            var oldPrice = Num(product, "old_price_value");
            answer["old_price"] = oldPrice.HasValue && oldPrice > 0 ? Money(oldPrice.Value) : null;
            return answer;
        }

        public JsonNode SearchProducts(JsonObject parameters)
        {
            var keywords = Str(parameters, "keywords");
            var categoryId = parameters["category_id"]?.GetValue<int?>();
            var snapOffers = Bool(parameters, "snap_offers");
            var storeId = Int(parameters, "store_id");
            var pageSize = Int(parameters, "page_size");
            if (pageSize <= 0) pageSize = 10;
            var pageIndex = Int(parameters, "page_index");

            var found = Items(data["products"]).Where(p => InStore(p, storeId));
            if (!string.IsNullOrEmpty(keywords))
                found = found.Where(p => Int(p, "id").ToString() == keywords
                    || new[] { Str(p, "name"), Str(p, "sku"), Str(p, "full_description") }.Any(s => s != null && s.Contains(keywords, StringComparison.OrdinalIgnoreCase)));
            if (categoryId.HasValue && categoryId.Value > 0)
                found = found.Where(p => p["category_ids"] != null && p["category_ids"].AsArray().Any(c => c.GetValue<int>() == categoryId.Value));
            if (snapOffers)
                found = found.Where(p => Str(p, "snap_offer_title") != null);
            return new JsonArray(found.Skip(pageIndex * pageSize).Take(pageSize).Select(p => (JsonNode)ProductAnswer(p)).ToArray());
        }

        public JsonNode SearchNotifications(JsonObject parameters) => Locked(() =>
        {
            var roleId = Int(parameters, "role_id");
            var storeId = Int(parameters, "store_id");
            var since = parameters["send_date_utc"]?.GetValue<DateTime>() ?? DateTime.MinValue;
            var notSent = (Str(parameters, "NotSentIds") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToHashSet();
            var answer = new JsonArray();
            var now = DateTime.UtcNow;
            foreach (var notification in Items(Notifications))
            {
                if (Int(notification, "role_id") != roleId || (Int(notification, "store_id") != storeId && Int(notification, "store_id") != 0)
                    || notSent.Contains(Int(notification, "id")))
                    continue;
                // A notification without a sent date goes out now, to the first customer who asks,
                // one second after the one before it in the data.
                if (notification["sent_date"] == null)
                    notification["sent_date"] = now.AddSeconds(Notifications.IndexOf(notification));
                if (notification["sent_date"].GetValue<DateTime>().ToUniversalTime() < since.ToUniversalTime())
                    continue;
                var item = (JsonObject)Copy(notification);
                item.Remove("role_id");
                item.Remove("store_id");
                answer.Add(item);
            }
            return answer;
        });

        // Shopping cart

        Dictionary<int, int> CartOf(int customerId, int storeId)
        {
            if (!Carts.TryGetValue((customerId, storeId), out var cart))
                Carts[(customerId, storeId)] = cart = new Dictionary<int, int>();
            return cart;
        }

        public JsonNode ProductToCart(JsonObject body) => Locked(() =>
        {
            var productId = Int(body, "product_id");
            var quantity = Int(body, "quantity");
            if (Product(productId) == null)
                throw new Refusal("product", "Product not found", HttpStatusCode.NotFound);
            var cart = CartOf(Int(body, "customer_id"), Int(body, "store_id"));
            if (quantity <= 0) cart.Remove(productId);
            else cart[productId] = quantity;
            return (JsonNode)new JsonObject { ["total_cart_items"] = cart.Values.Sum() };
        });

        public JsonNode Cart(JsonObject body) => Locked(() =>
        {
            var cart = CartOf(Int(body, "customer_id"), Int(body, "store_id"));
            var items = new JsonArray();
            double total = 0;
            foreach (var line in cart)
            {
                var product = ProductAnswer(Product(line.Key));
                total += (Num(product, "price_value") ?? 0) * line.Value;
                items.Add(new JsonObject
                {
                    ["id"] = line.Key,
                    ["name"] = Copy(product["name"]),
                    ["sku"] = Copy(product["sku"]),
                    ["price"] = Copy(product["price"]),
                    ["price_value"] = Copy(product["price_value"]),
                    ["old_price"] = Copy(product["old_price"]),
                    ["old_price_value"] = Num(product, "old_price_value") ?? 0,
                    ["image_url"] = Copy(product["image_url"]),
                    ["thumb_image_url"] = Copy(product["thumb_image_url"]),
                    ["pw"] = Copy(product["pw"]),
                    ["quantity"] = line.Value
                });
            }
            return (JsonNode)new JsonObject { ["shopping_cart_items"] = items, ["total_value"] = Math.Round(total, 2), ["total"] = Money(total) };
        });

        public JsonNode Checkout(JsonObject body) => Locked(() =>
        {
            var customerId = Int(body, "customer_id");
            var storeId = Int(body, "store_id");
            var cart = CartOf(customerId, storeId);
            if (cart.Count == 0)
                throw new Refusal("cart", "The cart is empty");
            var order = (JsonObject)Copy(body);
            order["id"] = Orders.Count + 1;
            order["items"] = new JsonArray(cart.Select(l => (JsonNode)new JsonObject { ["product_id"] = l.Key, ["quantity"] = l.Value }).ToArray());
            order["total"] = Copy(Cart(body)["total"]);
            Orders.Add(order);
            cart.Clear();
            return (JsonNode)true;
        });

        // Magazines

        IEnumerable<JsonObject> MagazinesOf(int storeId) => Items(data["magazines"]).Where(m => Int(m, "store_id") == storeId || Int(m, "store_id") == 0);

        JsonObject Magazine(int magazineId, int storeId) => MagazinesOf(storeId).FirstOrDefault(m => Int(m, "id") == magazineId)
            ?? throw new Refusal("magazine", "Magazine not found", HttpStatusCode.NotFound);

        public JsonNode Magazines(int storeId) => new JsonArray(MagazinesOf(storeId).Select(m =>
        {
            var answer = (JsonObject)Copy(m);
            answer.Remove("pages");
            answer.Remove("products");
            answer.Remove("store_id");
            return (JsonNode)answer;
        }).ToArray());

        /// <summary>The pages, each product component filled in from the product it names.</summary>
        public JsonNode MagazinePages(int magazineId, int storeId)
        {
            var pages = (JsonArray)Copy(Magazine(magazineId, storeId)["pages"]);
            foreach (var component in Items(pages).SelectMany(p => Items(p["page_templates"])).SelectMany(t => Items(t["components"])))
            {
                if (Int(component, "component_id") != 4) continue;
                var product = ProductAnswer(Product(Int(component, "product_id")));
                foreach (var field in new[] { "name", "sku", "gtin", "full_description", "extra_full_description", "price", "price_value", "old_price", "old_price_value", "gv", "pw" })
                    component[field] = Copy(product[field]);
                component["product_image_url"] = Copy(product["image_url"]);
                component["product_thumb_image_url"] = Copy(product["thumb_image_url"]);
            }
            return pages;
        }

        public JsonNode MagazineProducts(int magazineId, int storeId) => new JsonArray(Items(Magazine(magazineId, storeId)["products"]).Select(entry =>
        {
            var product = ProductAnswer(Product(Int(entry, "product_id")));
            var answer = new JsonObject { ["product_id"] = Int(entry, "product_id"), ["position"] = Int(entry, "position") };
            foreach (var field in new[] { "name", "sku", "gtin", "full_description", "extra_full_description", "price", "price_value", "old_price", "old_price_value", "gv", "pw", "available" })
                answer[field] = Copy(product[field]);
            answer["product_image_url"] = Copy(product["image_url"]);
            answer["product_thumb_image_url"] = Copy(product["thumb_image_url"]);
            return (JsonNode)answer;
        }).ToArray());
    }
}
