// Stand-in for the shop's REST server, which can't be had here. It serves, on the loopback
// address that --urls gives, every path that the app's services call, in the JSON shape of the
// app's DTOs. Its data lives in memory, loaded at start from data.json.
ShopServer.Server.Build(args).Run();
