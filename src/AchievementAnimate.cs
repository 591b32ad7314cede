/*
 * Shows queued achievements one at a time: AnimateAchievement takes the newest entry from
 * AchievementManager's achievementStack, writes its name into the shared text and fires the
 * animator's Show trigger.
 */
using UnityEngine;

public class AchievementAnimate : MonoBehaviour {
	
	public static AchievementAnimate instance { get; private set; }
	
	public AchievementAnimate() {
		
	}
	
	public void Awake() {
		// Only the first instance to wake is kept; later ones leave the static untouched.
		if (instance == null) {
			instance = this;
		}
	}
	
	public void AnimateAchievement() {

		// An enabled text means one achievement is already on screen, so nothing more is taken
		// until it is disabled again.
		if(AchievementManager.instance.achievementStack.Count > 0 && AchievementManager.instance.achievAnimator.enabled && !AchievementManager.instance.achievText.enabled) {
			
			Profile.Achievement achiev;

			// If the newest entry is null the method returns without removing it.
			if(AchievementManager.instance.achievementStack[AchievementManager.instance.achievementStack.Count - 1] != null){
				achiev = AchievementManager.instance.achievementStack[AchievementManager.instance.achievementStack.Count - 1];
			} else {
				return;
			}
			
			AchievementManager.instance.achievementStack.RemoveAt(AchievementManager.instance.achievementStack.Count - 1);
			
			AchievementManager.instance.achievText.enabled = true;
			
			AchievementManager.instance.achievText.text = achiev.name;

			Debug.Log(achiev.name);
				
			AchievementManager.instance.achievAnimator.SetTrigger("Show");
		}
	}
}
