/*
 * Achievement completed when Validate receives its stageId, which defaults to 0; other ids return
 * false and leave it unchanged.
 */
using UnityEngine;

using GameAchievements;

public class StageComplete : Achievement {

	private int stageId;

	public StageComplete (int stageId = 0){
		this.stageId = stageId;
	}
	
	public override bool Validate (int idCompletedStage){
		if (idCompletedStage == stageId) {
			isComplete = true;
			
			return true;
		}
		
		return false;
	}
}
