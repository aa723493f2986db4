// Stand-in for the shop's REST server: the routes, each as the app's services call it.
using System.Net;
using System.Text.Json.Nodes;

namespace ShopServer
{
    public static class Server
    {
        public static WebApplication Build(string[] args, string dataPath = null)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var shop = new Shop(dataPath ?? Path.Combine(AppContext.BaseDirectory, "data.json"));
            builder.Services.AddSingleton(shop);
            var app = builder.Build();

            // A bearer token that the server did not issue, or that has expired, is refused.
            app.Use(async (context, next) =>
            {
                var header = context.Request.Headers.Authorization.ToString();
                if (header.StartsWith("Bearer ") && !shop.TokenIsValid(header.Substring(7)))
                {
                    context.Response.StatusCode = (int)HttpStatusCode.Unauthorized;
                    return;
                }
                await next();
            });

            app.MapGet("/api/stores/getstores", () => shop.Stores(false));
            app.MapGet("/api/stores/getallstores", () => shop.Stores(true));
            app.MapGet("/api/stores/storeinfo", (int storeId) => Answer(() => shop.StoreInfo(storeId)));
            app.MapGet("/api/versions", () => shop.Versions());
            app.MapPost("/token", (int StoreId, bool IsGuest, JsonObject body) => Answer(() => shop.Token(StoreId, IsGuest, body["Username"]?.GetValue<string>(), body["Password"]?.GetValue<string>())));

            app.MapPost("/api/customers/registertoken", (JsonObject body) => Answer(() => shop.RegisterPushToken(body)));
            app.MapGet("/api/customers/getcustomer", (int customerId) => Answer(() => shop.Customer(customerId)));
            app.MapPost("/api/customers/register", (JsonObject body) => Answer(() => shop.Register(body)));
            app.MapPost("/api/customers/update", (JsonObject body) => Answer(() => shop.Update(body)));
            app.MapPost("/api/customers/addaddress", (JsonObject body) => Answer(() => shop.AddAddress(body)));
            app.MapGet("/api/customers/getaddresses", (int customerId) => Answer(() => shop.Addresses(customerId)));
            app.MapPost("/api/customers/deleteaddressbycustomer", (int addressId, int customerId) => Answer(() => shop.RemoveAddress(addressId, customerId)));
            app.MapGet("/api/customers/passwordrecovery", (string email) => Answer(() => shop.PasswordRecovery(email)));
            app.MapGet("/api/customers/deletecustomer", (int customerId) => Answer(() => shop.RemoveCustomer(customerId)));

            app.MapGet("/api/catalog/catalogroot", (int storeId) => shop.Categories(storeId));
            app.MapGet("/api/catalog/dashboard", (int storeId) => Answer(() => shop.Dashboard(storeId)));
            app.MapPost("/api/catalog/searchproducts", (JsonObject body) => shop.SearchProducts(body));
            app.MapPost("/api/catalog/searchnotifications", (JsonObject body) => shop.SearchNotifications(body));

            app.MapPost("/api/shoppingcart/producttocart", (JsonObject body) => Answer(() => shop.ProductToCart(body)));
            app.MapPost("/api/shoppingcart/cart", (JsonObject body) => shop.Cart(body));
            app.MapPost("/api/shoppingcart/checkout", (JsonObject body) => Answer(() => shop.Checkout(body)));

            app.MapGet("/api/magazines/getallmagazines", (int storeId) => shop.Magazines(storeId));
            app.MapGet("/api/magazines/getpages", (int magazineId, int customerId, int storeId) => Answer(() => shop.MagazinePages(magazineId, storeId)));
            app.MapGet("/api/magazines/getproducts", (int magazineId, int customerId, int storeId) => Answer(() => shop.MagazineProducts(magazineId, storeId)));
            return app;
        }

        /// <summary>A refusal answers its status code with the errors JSON that the app reads.</summary>
        static IResult Answer(Func<JsonNode> answer)
        {
            try
            {
                return Results.Json(answer());
            }
            catch (Refusal refusal)
            {
                return Results.Json(new JsonObject { ["errors"] = new JsonObject { [refusal.Field] = new JsonArray(refusal.Message) } }, statusCode: (int)refusal.Status);
            }
        }
    }

    public class Refusal : Exception
    {
        public Refusal(string field, string message, HttpStatusCode status = HttpStatusCode.BadRequest) : base(message)
        {
            Field = field;
            Status = status;
        }

        public string Field { get; }
        public HttpStatusCode Status { get; }
    }
}
