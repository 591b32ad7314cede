/*
 * Tests achievements as the login scene sets them up. After login the manager shows earned
 * achievements one at a time from a stack, and the test plays the clip's end by disabling the
 * text. Plain and stage-bound validation are checked directly. The last test lists recent
 * achievements in a panel and writes a medal's text into the object tagged "Description".
 */
using GameAchievements;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AchievementTests : Scene
{
	[Fact]
	public void AchievementsAreAnnouncedOneAtATimeLastFirst()
	{
		LogIn();
		AchievementManager manager = AchievementManager.instance;
		Frames(3);

		// The first one shown, "Exame completo", is the last pushed, so one entry is still waiting
		// on the stack and "Primeiro caso" only comes after the text is switched off.
		Assert.Equal("Exame completo", manager.achievText.text);
		Assert.True(manager.achievText.enabled);
		Assert.True(manager.achievAnimator.GetBool("Show"));
		Assert.Single(manager.achievementStack);

		manager.achievText.enabled = false; // the end of the "Show" clip
		Frames();
		Assert.Equal("Primeiro caso", manager.achievText.text);
		Assert.Empty(manager.achievementStack);
	}

	[Fact]
	public void StageCompleteOnlyForItsStage()
	{
		// A plain Achievement accepts any value. StageComplete is bound to stage 0 by default, or
		// to the number given, and sets isComplete only when validated with that stage.
		Assert.True(new Achievement().Validate(42));

		StageComplete stage = new StageComplete();
		Assert.False(stage.Validate(3));
		Assert.False(stage.isComplete);
		Assert.True(stage.Validate(0));
		Assert.True(stage.isComplete);
		Assert.False(new StageComplete(3).Validate(0));
		Assert.True(new StageComplete(3).Validate(3));
	}

	[Fact]
	public void RecentAchievementsAndMedalDescription()
	{
		LogIn();
		InstanceElement list = Add<InstanceElement>("Lista");
		list.target = Obj("Conteudo");
		list.element = Obj("Elemento");
		Add<Text>("Nome", list.element);
		list.Achviment();
		list.Achviment(); // the panel opened again

		// Two calls still give two rows, so opening the panel again does not add the rows a second
		// time; the rows come in the order the achievements were earned.
		Assert.Equal(2, list.target.transform.childCount);
		Assert.Equal("Primeiro caso", list.target.transform.GetChild(0).GetComponentInChildren<Text>().text);
		Assert.Equal("Exame completo", list.target.transform.GetChild(1).GetComponentInChildren<Text>().text);
		Assert.Equal(920, list.target.GetComponent<RectTransform>().sizeDelta.y);

		Text description = Add<Text>("Descricao");
		description.gameObject.tag = "Description";
		InformationMedal medal = Add<InformationMedal>("Medalha");
		medal._text = "Ouro: dez casos resolvidos";
		Frames();
		medal.Over();
		Assert.Equal("Ouro: dez casos resolvidos", description.text);
	}
}
