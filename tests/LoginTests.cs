using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoginTests : Scene
{
	[Fact]
	public void LoginLoadsProfileRankingAndPhases()
	{
		UserManager_Login login = LogIn();

		Assert.True(login.GameLoaded());
		Assert.Equal("Ana Souza", GameObject.FindGameObjectWithTag("UserName").GetComponent<Text>().text);
		// Each ranking line is position, name and points, separated by spaces and ended by a
		// newline, in ranking order.
		Assert.Equal("1 Bruno Lima 2500\n2 Ana Souza 1200\n3 Carla Dias 400\n", login.GetComponent<RankingManager>().rankingText.text);
		Assert.Equal(new[] { "Atenção básica", "Saúde da mulher" }, login.listPhases.ConvertAll(p => p.group));
		Assert.Equal(7, Player.totalStars);
	}

	[Fact]
	public void UnknownPlayerLogsErrorAndLoadsNothing()
	{
		UserManager_Login login = LogIn();
		// Loading an id the server does not know is awaited by polling, up to 1000 frames with 5
		// ms sleeps, stopping once the log shows the error.
		login.setPlayerId(99);
		for (int i = 0; i < 1000 && !log.ToString().Contains("Erro: 404"); i++)
		{
			Frames();
			System.Threading.Thread.Sleep(5);
		}

		Assert.Contains("Erro: 404", log.ToString());
		// The profile still holds the name from the first login, so a failed load leaves it
		// unchanged.
		Assert.Equal("Ana Souza", login.profileManager._profile.name);
	}

	[Fact]
	public void RequestCodesMapToResults()
	{
		UserManager_Login login = new UserManager_Login();
		// "0" maps to 0, "0604" to 1 and "0605" to 2. Other codes map to -1, as shown with "0999".
		Assert.Equal(0, login.ProcessRequestCode("0"));
		Assert.Equal(1, login.ProcessRequestCode("0604"));
		Assert.Equal(2, login.ProcessRequestCode("0605"));
		Assert.Equal(-1, login.ProcessRequestCode("0999"));
	}

	[Fact]
	public void RankingReadsEveryEntry()
	{
		Ranking ranking = new Ranking();
		// Numbers arrive both as JSON numbers and as strings ("900.5" against 300, 1 against "2",
		// 4 against "8"), so the parser must accept both forms; ids come back as doubles.
		ranking.setValues("{\"code\":\"0\",\"message\":[" +
			"{\"poins\":\"900.5\",\"position\":1,\"player\":{\"id\":4,\"name\":\"Rui\",\"user\":\"rui\",\"email\":\"r@x.org\",\"photo\":\"r.png\"}}," +
			"{\"poins\":300,\"position\":\"2\",\"player\":{\"id\":\"8\",\"name\":\"Lia\",\"user\":\"lia\",\"email\":\"l@x.org\",\"photo\":\"l.png\"}}]}");

		Assert.Equal(2, ranking.entries.Count);
		Ranking.Entry first = ranking.entries[0], second = ranking.entries[1];
		Assert.Equal((1, 900.5, 4.0, "Rui", "rui", "r@x.org", "r.png"),
			(first.position, first.maxPoint, first.player.id, first.player.name, first.player.userName, first.player.email, first.player.photo));
		Assert.Equal((2, 300.0, 8.0, "Lia"), (second.position, second.maxPoint, second.player.id, second.player.name));
	}

	[Fact]
	public void LoginParameterIsJsonThatParsesBack()
	{
		WebServicePraticaSus ws = new WebServicePraticaSus("http://webservice.example/", "login/");
		// The password holds a double quote, so the parameter has to escape it for the text to
		// parse back unchanged.
		var json = SimpleJSON.JSON.Parse(ws.getLoginParam("ana", "se\"nha"));

		Assert.Equal("ana", json["player"]["user"].Value);
		Assert.Equal("se\"nha", json["player"]["password"].Value);
		Assert.Equal("YOUR_GAME_HASH", json["player"]["hash_game"].Value);
		Assert.Equal("YOUR_SERVICE_USER", json["autentication_webservice"]["user"].Value);
		Assert.Equal("YOUR_SERVICE_PASSWORD", json["autentication_webservice"]["password"].Value);
		Assert.Null(json["player"]["missing"]);
	}

	[Fact]
	public void LevelLocksBelowItsRequisit()
	{
		// Each level gets a "cadeado" child and a "requisito" child with a TextMesh, which
		// LevelInfo shows or hides against Player.totalStars.
		LevelInfo Level(int requisit)
		{
			LevelInfo level = Add<LevelInfo>("Fase");
			level.requisit = requisit;
			Obj("cadeado", level.gameObject);
			Obj("requisito", level.gameObject).AddComponent<TextMesh>();
			return level;
		}
		// With 5 stars, requisit 6 stays locked with the padlock shown and "x6" written. Requisit
		// 5 opens and hides both children, so reaching the requisit is enough.
		Player.totalStars = 5;
		LevelInfo locked = Level(6), open = Level(5);
		Frames();

		Assert.True(locked.isLocked);
		Assert.True(locked.transform.Find("cadeado").gameObject.activeSelf);
		Assert.Equal("x6", locked.transform.Find("requisito").GetComponent<TextMesh>().text);
		Assert.False(open.isLocked);
		Assert.False(open.transform.Find("cadeado").gameObject.activeSelf);
		Assert.False(open.transform.Find("requisito").gameObject.activeSelf);
	}
}
