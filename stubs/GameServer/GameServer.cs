// Stand-in of the game's web service: answers the routes the game asks for from players.json,
// on 127.0.0.1. The game's URL stays as it is; HttpClient.DefaultProxy points it here.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

public sealed class GameServer : IDisposable
{
	readonly WebApplication app;
	readonly JsonNode data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "players.json")));

	string Address => app.Urls.First();

	GameServer()
	{
		WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
		builder.Logging.ClearProviders();
		app = builder.Build();
		app.Urls.Add("http://127.0.0.1:0");
		app.Run(Answer);
	}

	/// <summary>Starts the server and sends the framework's HTTP requests through it.</summary>
	public static GameServer Start()
	{
		GameServer server = new GameServer();
		server.app.StartAsync().Wait();
		HttpClient.DefaultProxy = new WebProxy(server.Address);
		return server;
	}

	public void Dispose() => app.StopAsync().Wait();

	static IResult Message(JsonNode message) => Results.Text(new JsonObject { ["code"] = "0", ["message"] = message }.ToJsonString(), "application/json");

	Task Answer(HttpContext context)
	{
		string path = context.Request.Path.Value ?? "";
		JsonArray players = data["players"].AsArray();
		IResult result;
		if (path.EndsWith("/player/getprofilebyid/"))
		{
			int id = (int)JsonNode.Parse(context.Request.Query["json"].ToString())["player"]["player_id"];
			JsonNode player = players.FirstOrDefault(p => (int)p["id"] == id);
			result = player == null ? Results.NotFound() : Message(new JsonObject
			{
				["id"] = id, ["name"] = (string)player["name"], ["user"] = (string)player["user"], ["email"] = (string)player["email"],
				["photo"] = (string)player["photo"], ["stars"] = (int)player["stars"], ["achievements"] = player["achievements"].DeepClone(),
			});
		}
		else if (path.EndsWith("/getrank/"))
		{
			var ordered = players.OrderByDescending(p => (int)p["points"]).ToList();
			result = Message(new JsonArray(ordered.Select((p, i) => (JsonNode)new JsonObject
			{
				["poins"] = (int)p["points"], ["position"] = i + 1,
				["player"] = new JsonObject { ["id"] = (int)p["id"], ["name"] = (string)p["name"], ["user"] = (string)p["user"], ["email"] = (string)p["email"], ["photo"] = (string)p["photo"] },
			}).ToArray()));
		}
		else if (path.EndsWith("/game/getphases/"))
		{
			result = Message(data["phases"].DeepClone());
		}
		else
		{
			result = Results.NotFound();
		}
		return result.ExecuteAsync(context);
	}
}
