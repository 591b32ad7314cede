/*
 * Base achievement whose Validate always passes; subclasses override it and set isComplete.
 */
using UnityEngine;

using GameAchievements;

/***
 * 			Achievements
 * **/

namespace GameAchievements {
	public class Achievement {

		public bool isComplete; // Flag pra vitoria

		public Achievement () {

		}
		
		public virtual bool Validate (int value) {
			return true;
		}
	}
}
