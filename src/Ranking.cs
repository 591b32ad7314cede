/*
 * Turns a ranking response into a list of Entry objects: setValues parses the JSON text, walks the
 * array under "message" and copies each element's score, position and player fields into a new
 * Entry holding its own Player.
 */
using System.Collections.Generic;

public class Ranking
{

    public double solved_cases = 0;
    public double rank_position = 0;
    public double high_score = 0;
    public List<Ranking.Entry> entries = new List<Ranking.Entry>();
		private string nameGame {get;set;}
		private double idGame {get;set;}
    public class Player {
        public double id = 0;
        public string name;
        public string userName;
        public string email;
        public string photo;
    }

    public class Entry {
        public Player player;
        public int position = 0;
        public double maxPoint = 0;    
    }

    public void setValues(string stringRanking)
    {
        // Entries are appended and never cleared, so calling this twice on one Ranking keeps the
        // first batch and adds the second after it.
        var json = SimpleJSON.JSON.Parse (stringRanking);
        json = json["message"];
        for (int i = 0; i < json.Count; i++) {
            var entry = new  Entry();
            // The score is read from the key "poins" as it stands.
            entry.maxPoint = json [i] ["poins"].AsDouble;
            entry.position = json [i] ["position"].AsInt;
            entry.player = new Player ();
            entry.player.id = json [i] ["player"] ["id"].AsInt;
            entry.player.name = json [i] ["player"] ["name"].Value;
            entry.player.userName = json [i] ["player"] ["user"].Value;
            entry.player.email = json [i] ["player"] ["email"].Value;
            entry.player.photo = json [i] ["player"] ["photo"].Value;
            entries.Add (entry);
        }
       

    }
}
