/*
 * Collects feedback entries, each a correctness flag with text, in one list reachable through the
 * static instance that the last Awake sets.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SingletonResult : MonoBehaviour {
	// Static singleton property

    public static SingletonResult instance { get; private set; }

    List<Feedbacks> feedbackList = new List<Feedbacks>();

	// Use this for initialization
	void Awake () {
        instance = this;
    }

    public void addFeedback(Feedbacks feedback)
    {
        feedbackList.Add(feedback);
    }

    public List<Feedbacks> getList()
    {
        // The list object itself is returned, so callers see later additions and can change it.
        return feedbackList;
    }

    public class Feedbacks
    {
        public bool correct;
        public string textFeedback;

        public Feedbacks(bool correct, string textFeedback)
        {
            this.correct = correct;
            this.textFeedback = textFeedback;
        }
    }
}
