/*
 * Tests the exam minigames by driving the pointer and stepping frames. There are two anthropometry
 * versions, one reading a scale and height bar and one snapping figures onto targets. The others
 * are the skin exam with marks counted through a zoom lens, the three-phase gynaecological exam
 * and a guide dragged past landmarks. Each test checks that measuring only part of an exam does
 * not end it, and that the end switches the prepared objects.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MinigameTests : Scene
{
	// The minigame's holder, the screen shown at the end and the one hidden there.
	static (GameObject root, GameObject shown, GameObject hidden) Finish(MinigameAntropometria game)
	{
		GameObject root = game.transform.parent.gameObject;
		// "Proximo" starts inactive and "Iniciar" active, so the asserts can see the game's end
		// switch both; the holder is returned so its deactivation can be checked too.
		game.postGameOverActivate = new[] { Obj("Proximo", active: false) };
		game.postGameOverDeactivate = new[] { Obj("Iniciar") };
		return (root, game.postGameOverActivate[0], game.postGameOverDeactivate[0]);
	}

	// A figure the player drags: a sprite with a collider of its size.
	static T Figure<T>(string name, GameObject parent, float x = 0, float y = 0) where T : Component
	{
		T figure = Add<T>(name, parent, x, y);
		figure.gameObject.AddComponent<SpriteRenderer>();
		// The collider lets a press at the figure's position pick it up.
		figure.gameObject.AddComponent<Collider2D>();
		return figure;
	}

	[Fact]
	public void SliderVersionWeighsAndMeasures()
	{
		MainCamera();
		MinigameAntropometria game = Add<MinigameAntropometria>("Antropometria", Obj("Exame"));
		var (root, shown, hidden) = Finish(game);
		GameObject balanca = Obj("Balanca", game.gameObject);
		balanca.AddComponent<SpriteRenderer>().size = new Vector3(10, 1, 0);
		MedidorAntropometria peso = Figure<MedidorAntropometria>("Medidor", balanca);
		peso.weightUI = Add<Text>("Peso");
		peso.balanca = Obj("Braco").transform;
		peso.resultWindow = Obj("Resultado", active: false);
		MedidorAltura altura = Figure<MedidorAltura>("Indicador", Obj("Barra", game.gameObject), 20, 0);
		altura.heightUI = Add<Text>("Altura");

		// Pressing and releasing in place reads 56.50, leaves the arm tilted and keeps the result
		// window shut, so a wrong weight does not count.
		Drag(0, 0, 0, 0); // released at 56.5 kg
		Frames(20);
		Assert.StartsWith("56.50", peso.weightUI.text);
		Assert.True(peso.balanca.rotation != Quaternion.identity);
		Assert.False(peso.resultWindow.activeSelf);

		// On these two readings, moving 13/6 units left lowers the weight by 6.5 kg, which is 3 kg
		// per unit along this 10-wide scale.
		Drag(0, 0, -13f / 6, 0); // 50 kg
		// Up to 500 frames of 0.1 s are allowed for the result window to open, with the arm back
		// at rest at exactly 50 kg.
		for (int i = 0; i < 500 && !peso.resultWindow.activeSelf; i++) Frames(1, 0.1f);
		Assert.Equal("50.00 Kg", peso.weightUI.text);
		Assert.True(peso.balanca.rotation == Quaternion.identity);
		Assert.True(peso.resultWindow.activeSelf);
		// The weight alone does not finish the game: the end screen waits for the height too.
		Assert.False(shown.activeSelf);

		Drag(20, 0, 20, -0.64f); // 1.6 m
		Frames(2);
		Assert.Equal(1.6f, altura.height, 3);
		// The height text is the float value followed by "m".
		Assert.Equal(altura.height + "m", altura.heightUI.text);
		Assert.True(shown.activeSelf);
		Assert.False(hidden.activeSelf);
		// Finishing shows the next screen and hides the start screen, the minigame and its holder.
		Assert.False(game.gameObject.activeSelf);
		Assert.False(root.activeSelf);
	}

	[Fact]
	public void DragVersionSnapsFiguresOntoTargets()
	{
		MainCamera();
		MinigameAntropo game = Add<MinigameAntropo>("Antropo", Obj("Exame"));
		var (root, shown, hidden) = Finish(game);
		GameObject pesoBox = Obj("Peso", game.gameObject);
		Obj("Balanca", pesoBox).AddComponent<SpriteRenderer>().size = new Vector3(10, 1, 0);
		Obj("Alvo", pesoBox, 3, 0).AddComponent<Collider2D>();
		MinigamePeso peso = Figure<MinigamePeso>("Medidor", pesoBox);
		GameObject alturaBox = Obj("Altura", game.gameObject, 0, 20);
		Obj("Alvo", alturaBox, 0, 23).AddComponent<Collider2D>();
		MinigameAltura altura = Figure<MinigameAltura>("Medidor", alturaBox, 0, 20);
		altura.minY = 15;
		altura.maxY = 30;

		// The weight target is at x 3. Released at 1.5 the figure stays where dropped and enabled,
		// while released at 2.6 it snaps to 3 and is disabled.
		Drag(0, 0, 1.5f, 0); // away from the target
		Frames(2);
		Assert.True(peso.enabled);
		Assert.Equal(1.5f, peso.transform.position.x, 3);

		Drag(1.5f, 0, 2.6f, 0);
		Frames();
		Assert.False(peso.enabled);
		Assert.Equal(3, peso.transform.position.x, 3);
		Assert.False(shown.activeSelf);

		// The height target is at y 23. A release at 22.7 snaps onto it, and with both figures
		// placed the game ends.
		Drag(0, 20, 0, 22.7f);
		Frames(2);
		Assert.Equal(23, altura.transform.position.y, 3);
		Assert.True(shown.activeSelf);
		Assert.False(hidden.activeSelf);
		Assert.False(root.activeSelf);
	}

	[Fact]
	public void SkinExamCountsMarksAndEndsAfterZoom()
	{
		MainCamera();
		MinigameDermatologico game = Add<MinigameDermatologico>("Dermatologico");
		GameObject marks = Obj("Marks", game.gameObject);
		game.marks = new[] { Add<Button>("Mancha", marks), Add<Button>("Pinta", marks) };
		GameObject success = Obj("BgSucesso", game.gameObject, active: false);
		game.activateObjs = new[] { Obj("Proximo", active: false) };
		Lens lens = Add<Lens>("Lente", game.gameObject);
		lens.gameObject.AddComponent<Mask>();
		lens.maskedObj = Obj("Pele").transform;
		lens.hiddenParent = Obj("Oculto").transform;
		Frames();

		// Mark 0 checked twice and mark 1 checked while the lens zooms give a count of 1, so
		// repeats and marks hit during zoom are not counted.
		game.CheckMark(0);
		game.CheckMark(0);
		Engine.PressMouse();
		Frames();
		Assert.True(lens.isZooming);
		game.CheckMark(1);
		Assert.Equal(1, game.markCounter);
		Engine.ReleaseMouse();
		Frames();
		game.CheckMark(1);
		Assert.Equal(2, game.markCounter);
		// Both marks found is not enough: success appears only after a further press and release
		// of the lens, and not while it is still held.
		Frames(2);
		Assert.False(success.activeSelf);

		Engine.PressMouse();
		Frames(3);
		Assert.False(success.activeSelf);
		Engine.ReleaseMouse();
		Frames(2);
		Assert.True(success.activeSelf);
		Assert.True(game.activateObjs[0].activeSelf);
	}

	[Fact]
	public void GynaecologicalExamRunsItsThreePhases()
	{
		MainCamera();
		GameObject exam = Obj("GinecologicExam", Obj("PhysicalExam", Obj("Canvas")));
		GameObject hint1 = Obj("DicaFase1", exam), hint2 = Obj("DicaFase2", exam), success = Obj("wSucesso", exam);
		GameObject tool = Obj("Instrumento", null, 5, 0);
		tool.AddComponent<SpriteRenderer>().size = new Vector3(2, 1, 0);
		tool.AddComponent<Collider2D>().size = new Vector2(2, 1);
		Animator toolAnimator = tool.AddComponent<Animator>();
		Instrumento instrumento = tool.AddComponent<Instrumento>();
		instrumento.blurImg = Obj("Blur", active: false);
		instrumento.laminaImg = Obj("Lamina", active: false);
		instrumento.sliceImg = Obj("Corte", active: false);
		instrumento.sliceAnim = instrumento.sliceImg.AddComponent<Animator>();
		instrumento.handAnimator = Add<Animator>("Mao");
		Frames();
		hint2.SetActive(false);
		success.SetActive(false);
		// sliceImg was created inactive, so the first frame's start of the instrument has opened
		// phase one.
		Assert.True(instrumento.sliceImg.activeSelf);

		// Phase one: dragging the tool left from 5 hides the first hint, sets "Next" and "Fade",
		// shows the blur and turns the hand by -90 degrees. The tool stops at x 0, not at -3.
		Drag(5, 0, -3, 0);
		Assert.False(hint1.activeSelf);
		Assert.True(toolAnimator.GetBool("Next"));
		Assert.True(instrumento.sliceAnim.GetBool("Fade"));
		Assert.True(instrumento.blurImg.activeSelf);
		Assert.True(instrumento.handAnimator.transform.rotation == Quaternion.Euler(0, 0, -90));
		Assert.Equal(0, tool.transform.position.x, 3);
		tool.transform.rotation = Quaternion.Euler(0, 0, -90); // the "Next" clip

		// Phase two waits: one second is not enough, but after three the second hint and the
		// lamina appear.
		Frames(1, 1f);
		Assert.False(hint2.activeSelf);
		Frames(2, 1f);
		Assert.True(hint2.activeSelf);
		Assert.True(instrumento.laminaImg.activeSelf);

		// Phase three: after a press at 0 the tool follows the pointer to 2. A move to 10 stops it
		// at 3.5 and shows success.
		Engine.MovePointer(0, 0);
		Engine.PressMouse();
		Frames();
		Engine.MovePointer(2, 0);
		Frames();
		Assert.Equal(2, tool.transform.position.x, 3);
		Assert.False(success.activeSelf);
		Engine.MovePointer(10, 0);
		Frames();
		Assert.True(success.activeSelf);
		Assert.Equal(3.5f, tool.transform.position.x, 3);
	}

	[Fact]
	public void GuideDragShowsNextFrameAtEachLandmark()
	{
		MainCamera();
		GuideDrag guide = Add<GuideDrag>("Guia");
		// The landmarks lie at x 0, 2 and 4, one frame each; only the first frame is shown after
		// the first update.
		guide.landmarks = new[] { Obj("L0").transform, Obj("L1", null, 2, 0).transform, Obj("L2", null, 4, 0).transform };
		guide.frames = new[] { Obj("F0", active: false), Obj("F1", active: false), Obj("F2", active: false) };
		guide.gameoverObjs = new[] { Obj("Fim", active: false) };
		Frames();
		Assert.True(guide.frames[0].activeSelf);

		// One FollowMouse call moves the guide from 0 to 0.1 towards the pointer at 1, short of
		// the next landmark, so frameKey stays 0.
		Engine.MovePointer(1, 0);
		guide.FollowMouse();
		guide.LandmarkCheck();
		Assert.Equal(0.1f, guide.transform.position.x, 3);
		Assert.Equal(0, guide.frameKey);

		// With the pointer at 2.5, LandmarkCheck alone switches to frame 1 and puts the guide
		// exactly on landmark x 2.
		Engine.MovePointer(2.5f, 0);
		guide.LandmarkCheck();
		Assert.False(guide.frames[0].activeSelf);
		Assert.True(guide.frames[1].activeSelf);
		Assert.Equal(2, guide.transform.position.x);

		Engine.MovePointer(4, 0);
		guide.LandmarkCheck();
		Assert.True(guide.frames[2].activeSelf);
		Assert.False(guide.gameoverObjs[0].activeSelf);
		// At the last landmark, one more check disables the guide and turns on the game-over
		// objects.
		guide.LandmarkCheck();
		Assert.False(guide.enabled);
		Assert.True(guide.gameoverObjs[0].activeSelf);
	}
}
