/*
 * Builds HTTP GET requests for the game's web service. WebService joins a base URL and route and
 * appends the given parameters as an escaped query string. WebServicePraticaSus adds methods that
 * serialise request payloads to JSON strings. Each payload nests the shared service credentials
 * under "autentication_webservice" and the call's own fields, always with hash_game, under
 * "player". UserManager_Login passes these strings as the "json" parameter of get.
 */
using UnityEngine;
using System.Collections.Generic;
using Boomlagoon.JSON;

public class WebService : MonoBehaviour
{
    protected string baseUrl;
    protected string route;
    protected string service;

    public WebService(string baseUrl, string route)
    {
        this.baseUrl = baseUrl;
        this.route = route;
        // No separator is inserted between the parts, so baseUrl has to end with '/' or route
        // start with one.
        this.service = this.baseUrl + this.route;
    }

    public WWW get(JSONObject parameters)
    {
        string paramURL = "?";

        int index = 0;

        // Example: {"json": "{\"a\":1}"} becomes "?json=%7B%22a%22%3A1%7D"; later keys are
        // prefixed with "&", and an empty parameter object leaves the URL ending in "?".
        foreach (KeyValuePair<string, JSONValue> param in parameters)
        {
            // Values are read through Str, so each parameter is expected to be a string value.
            if (index > 0)
                paramURL += "&" + param.Key + "=" + System.Uri.EscapeDataString(param.Value.Str);
            else
                paramURL += param.Key + "=" + System.Uri.EscapeDataString(param.Value.Str);

            index++;
        }

        string url = service + paramURL;
        // Only the base service address is logged, not the query.
        Debug.Log(service);

        WWW www = new WWW(url);

        return www;
    }
}

public class WebServicePraticaSus : WebService
{

    private string hashgame = "YOUR_GAME_HASH";

    public WebServicePraticaSus(string url, string route) : base(url, route)
    {
    }

    /// <summary>
    /// The same credentials object is embedded in every payload this instance builds.
    /// </summary>
    JSONObject webserviceInfo = new JSONObject()
 {
     {"user", "YOUR_SERVICE_USER"},
    {"password", "YOUR_SERVICE_PASSWORD"}
 };

    public string getLoginParam(string username, string password)
    {
        JSONObject player = new JSONObject()
        {
            {"user", username},
            {"password", password},
            {"hash_game", hashgame }
        };

        JSONObject jsonObject = new JSONObject()
        {
            {"autentication_webservice", webserviceInfo},
            {"player", player}
        };

        // ToString yields the compact JSON text that get then escapes into the query.
        string param = jsonObject.ToString();

        return param;
    }

    public string getProfileParam(int player_id)
    {
        JSONObject player = new JSONObject()
        {
            {"player_id", player_id},
            {"hash_game", hashgame }
        };

        JSONObject jsonObject = new JSONObject()
        {
            {"autentication_webservice", webserviceInfo},
            {"player", player}
        };

        string param = jsonObject.ToString();

        return param;
    }

    /// <summary>
    /// This overload adds profile id, phase id and points; the parameterless overload sends only
    /// hash_game, the same payload shape as getRankingParam.
    /// </summary>
    public string getPhaseParam(int playerId, int phaseId, float points)
    {
        JSONObject player = new JSONObject()
        {
            {"id_profile", playerId},
            {"id_fase", phaseId},
            {"points", points},
            {"hash_game", hashgame }
        };

        JSONObject jsonObject = new JSONObject()
        {
            {"autentication_webservice", webserviceInfo},
            {"player", player}
        };

        string param = jsonObject.ToString();

        return param;
    }

    public string getRankingParam()
    {
        JSONObject player = new JSONObject()
        {
            {"hash_game", hashgame },
        };

        JSONObject jsonObject = new JSONObject()
        {
            {"autentication_webservice", webserviceInfo},
            {"player", player}
        };

        string param = jsonObject.ToString();

        return param;
    }

    public string getAchievementParam(int id_profile, int id_achievement)
    {
        JSONObject player = new JSONObject()
        {
            {"hash_game", hashgame },
            {"id_profile", id_profile},
            {"id_achievement", id_achievement}
        };

        JSONObject jsonObject = new JSONObject()
        {
            {"autentication_webservice", webserviceInfo},
            {"player", player}
        };

        string param = jsonObject.ToString();

        return param;
    }

    public string getPhaseParam()
    {
        JSONObject player = new JSONObject()
        {
            {"hash_game", hashgame },
        };

        JSONObject jsonObject = new JSONObject()
        {
            {"autentication_webservice", webserviceInfo},
            {"player", player}
        };

        string param = jsonObject.ToString();

        return param;
    }
}
