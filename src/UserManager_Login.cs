/*
 * Loads the player's profile, the ranking and the phase list from the web service through chained
 * coroutines and keeps the results for other components. Awake wires the ProfileManager handlers,
 * logs in with a fixed id that immediately starts the profile request, and starts the phase
 * request. A successful profile response notifies ProfileManager, subscribes RankingManager's
 * handlers, requests the ranking and verifies achievements. GameLoaded reports when all three
 * requests have succeeded.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Boomlagoon.JSON;
using System;
using System.Collections.Generic;

public class UserManager_Login : MonoBehaviour
{
    public static UserManager_Login instance { get; private set; }

    public ProfileManager profileManager;

    private string userProfile;
    private string ranking;
    private string phase;

    private delegate void ProfileAuthenticated();
    private delegate void RankingReceived();
    private delegate void PhaseReceived();

    //#########dados do jogador
    public int player_id = 0;

    private bool profileLoaded = false;
    private bool rankingLoaded = false;
    private bool phasesLoaded = false;

    public string levelAfterLogin;

    private ProfileAuthenticated OnProfileAuthenticated;
    private RankingReceived OnRankingReceived;
    private PhaseReceived OnPhaseReceived;

    public List<Profile.Phase> listPhases = new List<Profile.Phase>();

    void Awake()
    {
        profileManager = GetComponent<ProfileManager>();

        //subscribe profileloader and windowfilluser to user_profile_received
        OnProfileAuthenticated += profileManager.LoadProfile;
        // Handlers run in subscription order, LoadProfile before FillUserWindow; ProfileRequest
        // invokes the delegate directly, so they must be subscribed before the profile arrives.
        OnProfileAuthenticated += profileManager.FillUserWindow;

        //keeping this instance
        if (instance == null)
        {
            // The first instance becomes the shared one and survives scene loads; the
            // subscriptions and requests here still run on any later instance as well.
            instance = this;
            DontDestroyOnLoad(instance);
        }

        Login();
        // Asks the page hosting the web build to run its SaySomethingToUnity function.
        Application.ExternalCall("SaySomethingToUnity");
        GetPhasesFromServer();
    }
        
	public void Login() {
		setPlayerId (30);
	}

		public void LoginSuccess()
        {
            // ProfileRequest raises OnProfileAuthenticated once the profile has come.
            GetProfileFromServer();
        }

    public void GetProfileFromServer()
    {
        // Clearing the flag first keeps GameLoaded false until the new profile has arrived.
        profileLoaded = false;
        string url = "http://webservice.example/GameCenter/REST/PraticaSUS/index.php/";
        String route = "player/getprofilebyid/";

        WebServicePraticaSus ws = new WebServicePraticaSus(url, route);

        // The payload JSON travels as one escaped query parameter named "json"; the WWW request
        // starts as soon as it is created.
        WWW req = ws.get(new JSONObject() { { "json", ws.getProfileParam(player_id) } });
        Debug.Log("URL: " + req);

        ProfileAuthentication(req);
    }

    private void ProfileAuthentication(WWW www)
    {
        StartCoroutine(ProfileRequest(www));
    }

    private IEnumerator ProfileRequest(WWW www)
    {
        yield return www;

        if (www.error == null)
        {
            string profile = www.data;

            var json = SimpleJSON.JSON.Parse(profile);

            SetUserProfile (profile);

			Debug.Log ("userProfile ->" + userProfile);

            profileLoaded = true;

            // Invoked after userProfile and profileLoaded are set, so handlers reading
            // GetUserProfile or GetProfileStatus see the new response.
            OnProfileAuthenticated();

            // These handlers are added on every successful profile response, so repeated profile
            // loads make the ranking callbacks run more than once.
            OnRankingReceived += this.GetComponent<RankingManager>().LoadRanking;
            OnRankingReceived += this.GetComponent<RankingManager>().FillRankingWindow;
            
            GetRankingFromServer();

            AchievementManager.instance.VerifyAchievements();

        }
        else
        {
            Debug.Log("Erro: " + www.error);
        }
    }

    public void GetRankingFromServer()
    {
        string url = "http://webservice.example/GameCenter/REST/PraticaSUS/index.php/";
        String route = "getrank/";

        WebServicePraticaSus ws = new WebServicePraticaSus(url, route);

        WWW req = ws.get(new JSONObject() { { "json", ws.getRankingParam() } });

        StartCoroutine(RankingRequest(req));
    }

    private IEnumerator RankingRequest(WWW www)
    {
        yield return www;

        if (www.error == null)
        {
            string rankingData = www.data;

            Debug.Log("Ranking ->" + rankingData);

            SetRanking(rankingData);

            // Handlers run before rankingLoaded is set, so GameLoaded is still false inside them.
            OnRankingReceived();

            rankingLoaded = true;
        }
        else
        {
            Debug.Log("Erro: " + www.error);
        }
    }

    public void GetPhasesFromServer()
    {
        string url = "http://webservice.example/GameCenter/REST/PraticaSUS/index.php/";
        String route = "game/getphases/";

        WebServicePraticaSus ws = new WebServicePraticaSus(url, route);

        WWW req = ws.get(new JSONObject() { { "json", ws.getPhaseParam() } });

        StartCoroutine(PhasesRequest(req));
    }

    private IEnumerator PhasesRequest(WWW www)
    {
        yield return www;

        if (www.error == null)
        {
            string phaseData = www.data;

            Debug.Log("Phases ->" + phaseData);

            SetPashe(phaseData);

            phasesLoaded = true;
        }
        else
        {
            Debug.Log("Erro: " + www.error);
        }
    }

    private void SetUserProfile(string json)
	{
		userProfile = json;
	}

    public void SetRanking(string json)
    {
        ranking = json;
    }

    /// <summary>
    /// Each element of "message" becomes a Phase with its id and its "grupo" value as group; phases
    /// are appended, so each successful response adds to earlier ones.
    /// </summary>
    public void SetPashe(string json)
    {
        var jsonObject = SimpleJSON.JSON.Parse(json);

        var messageObject = jsonObject["message"];

        if (messageObject != null)
        {
            for (int i = 0; i < messageObject.Count; i++)
            {
                var phase = new Profile.Phase();

                phase.id = messageObject[i]["id"].AsInt;
                phase.group = messageObject[i]["grupo"].Value.ToString();

                listPhases.Add(phase);
            }
        }
    }

    public string GetUserProfile()
	{
		return userProfile;
	}

    public string GetRanking()
    {
        return ranking;
    }

    public void SetProfileStatus(bool value)
	{
		profileLoaded = value;
	}

	public bool GetProfileStatus()
	{
		return profileLoaded;
	}

	/// <summary>
	/// A failed request only logs its error, so its flag stays false and this stays false until
	/// that request is made again.
	/// </summary>
	public bool GameLoaded()
	{
        if (this.phasesLoaded && this.profileLoaded && this.rankingLoaded) return true;
        else return false;
	}

    public void setPlayerId(int value)
    {
        player_id = value;
        LoginSuccess();
    }

    /// <summary>
    /// Maps the listed service codes to 0, 1 and 2, and any other string, including null, to -1.
    /// </summary>
    public int ProcessRequestCode(string code)
    {
		switch (code) {
		case "0":
			return 0;
		case "0604":
			return 1;
		case "0605":
			return 2;
		default:
			return -1;
		}
    }
}
