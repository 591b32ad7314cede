/*
 * Tests the UI helpers one behaviour at a time. They cover patient record pages, the typed
 * dialogue chain, a results carousel, a paging grid, content and list sizing, window ordering and
 * panel switching. They also cover sound, look-and-feel changes, pointer following, Tab navigation
 * between fields, URL opening, and one persistent copy together with the canvas camera.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class UiTests : Scene
{
	[Fact]
	public void PatientRecordPages()
	{
		DadosPacientes record = Add<DadosPacientes>("Prontuario");
		record.PacienteName = "Maria";
		record.PacienteAge = "34";
		record.Complain = "Dor de cabeça";
		record.paper = Add<Text>("Papel");
		Frames();
		// The first page starts with the name and age lines; the next page shows the complaint,
		// and the previous page gives back exactly the first text.
		string first = record.paper.text;

		Assert.StartsWith("Nome: Maria\nIdade: 34\n", first);
		record.NextPage();
		Assert.Equal("Dor de cabeça", record.paper.text);
		record.PreviwerPage();
		Assert.Equal(first, record.paper.text);
	}

	[Fact]
	public void TypedDialogueGreetsTypesAndGoesOn()
	{
		Text userName = Add<Text>("UserName");
		userName.gameObject.tag = "UserName";
		userName.text = "Ana";
		// Each dialogue needs an AudioSource on its object and a Text child holding the line it
		// will type.
		RealtimeText Dialog(string text)
		{
			RealtimeText dialog = Add<RealtimeText>("Dialogo");
			dialog.gameObject.AddComponent<AudioSource>();
			dialog.text = Add<Text>("Fala", dialog.gameObject);
			dialog.text.text = text;
			return dialog;
		}
		RealtimeText greeting = Dialog("Vamos.");
		greeting.startGameDialog = true;
		greeting.hasTextSequence = true;
		greeting.textSequence = Dialog("Ok.").gameObject;
		greeting.textSequence.SetActive(false);
		RealtimeText last = greeting.textSequence.GetComponent<RealtimeText>();
		last.isTriggerOnEnd = true;
		last.btnAvancar = Add<Button>("Avancar");
		last.activateSequence = new[] { Obj("Consulta", active: false) };

		// Typing adds one character per frame here: two frames show "Ol" and an underscore, as the
		// greeting starts with the UserName text added.
		Frames(2);
		Assert.Equal("Ol_", greeting.text.text);
		// The first ShowAllText completes the line; once the line is complete, a frame turns the
		// sound off and a second ShowAllText moves on to the next dialogue.
		greeting.ShowAllText();
		Assert.Equal("Olá, Ana!\n\nVamos.", greeting.text.text);
		Frames();
		Assert.False(greeting.GetComponent<AudioSource>().enabled);
		greeting.ShowAllText();
		Assert.False(greeting.gameObject.activeSelf);
		Assert.True(last.gameObject.activeSelf);

		// Three frames type the three characters of "Ok.".
		Frames(3);
		Assert.Equal("Ok.", last.text.text);
		// On the last dialogue, completing it hides the forward button and turns on
		// activateSequence.
		last.ShowAllText();
		Assert.False(last.btnAvancar.gameObject.activeSelf);
		Assert.True(last.activateSequence[0].activeSelf);
	}

	[Fact]
	public void BrowseResults()
	{
		GameObject panel = Obj("Resultados");
		Carroussel carroussel = Add<Carroussel>("Carrossel", panel);
		for (int i = 1; i <= 3; i++) Obj("Result" + i, carroussel.gameObject);
		// The buttons and position text are never assigned to the carousel. They sit in its parent
		// as Controls/BtnRight, Controls/BtnLeft and Position/Text, so the carousel reaches them
		// through the hierarchy.
		Button right = Add<Button>("BtnRight", Obj("Controls", panel)), left = Add<Button>("BtnLeft", right.transform.parent.gameObject);
		Text position = Add<Text>("Text", Obj("Position", panel));

		GridScroll grid = Add<GridScroll>("Grade");
		for (int i = 0; i < 5; i++) Obj("Exame" + i, grid.gameObject);
		grid.maxExamsPerScreen = 2;
		grid.forwardBtn = Add<Button>("Frente");
		grid.backBtn = Add<Button>("Volta");

		Scrollbar scroll = Add<Scrollbar>("Barra");
		AdjustmentSizeContentScroll Content(int items)
		{
			AdjustmentSizeContentScroll content = Add<AdjustmentSizeContentScroll>("Conteudo");
			for (int i = 0; i < items; i++) Obj("Item" + i, content.gameObject);
			content._scroll = scroll;
			return content;
		}
		AdjustmentSizeContentScroll oneRow = Content(8), twoRows = Content(10);

		Resize resize = Add<Resize>("Lista");
		resize.tag = "Resultado";
		resize.sizes = new[] { new Vector2(1, 1), new Vector2(2, 2) };
		for (int i = 0; i < 4; i++) Obj("Item" + i, resize.gameObject);
		Frames();

		// On the first of three results the left button is off and the right one is on; on the
		// last the opposite holds, and only the current result is active.
		Assert.Equal(("1 / 3", false, true), (position.text, left.interactable, right.interactable));
		carroussel.RollClockwise();
		carroussel.RollClockwise();
		Assert.Equal(("3 / 3", true, false), (position.text, left.interactable, right.interactable));
		Assert.True(carroussel.transform.GetChild(2).gameObject.activeSelf);
		Assert.False(carroussel.transform.GetChild(1).gameObject.activeSelf);
		carroussel.RollAnticlockwise();
		carroussel.RollAnticlockwise();
		Assert.Equal(("1 / 3", false, true), (position.text, left.interactable, right.interactable));

		bool[] Shown() => System.Array.ConvertAll(grid.gridElements, e => e.activeSelf);
		// Five elements at two per screen give nPages 2, and three screens are reachable: [0,1],
		// [2,3] and [4]. Forward is disabled on the last screen and enabled again after going
		// back.
		Assert.Equal(2, grid.nPages);
		Assert.Equal(new[] { true, true, false, false, false }, Shown());
		grid.Scroll(true);
		Assert.Equal(new[] { false, false, true, true, false }, Shown());
		grid.Scroll(true);
		Assert.Equal(new[] { false, false, false, false, true }, Shown());
		Assert.False(grid.forwardBtn.interactable);
		grid.Scroll(false);
		Assert.Equal(new[] { false, false, true, true, false }, Shown());
		Assert.True(grid.forwardBtn.interactable);

		// Ten items get twice the height of eight; both share the one scrollbar, which ends with
		// one step at value 1.
		Assert.Equal(138, oneRow.GetComponent<RectTransform>().sizeDelta.y);
		Assert.Equal(276, twoRows.GetComponent<RectTransform>().sizeDelta.y);
		Assert.Equal((1, 1f), (scroll.numberOfSteps, scroll.value));
		// With four items the list takes its height from sizes[1].
		Assert.Equal(2, resize.GetComponent<RectTransform>().sizeDelta.y);
	}

	[Fact]
	public void WindowsAndPanels()
	{
		ControllOrderActivatedObject windows = Add<ControllOrderActivatedObject>("Janelas");
		GameObject a = Obj("A", active: false), b = Obj("B", active: false);
		windows.Windows = new[] { a, b };
		switchOnOff panels = Add<switchOnOff>("Paineis");
		panels.painel = new[] { Obj("P1"), Obj("P2", active: false) };
		Add<ActiveObject>("Ativa").objects = new[] { Obj("Mostrar", active: false) };
		Add<DeactiveObject>("Desativa")._object = new[] { Obj("Esconder") };
		TurnOff turnOff = Add<TurnOff>("Aviso");
		turnOff.objs = new[] { Obj("Aberto") };
		Add<WaitAMoment>("Espera").Objeto = Obj("Depois", active: false);
		Interactable exams = Add<Interactable>("Exames");
		exams.gameObject.AddComponent<Button>();
		exams.maxExams = 2;
		Frames();

		// Opening B hides A, and closing B shows A again. The extra opening and the closing
		// without a matching opening check that the order holds when calls outnumber the windows.
		windows.ActiveObject("A");
		windows.ActiveObject("B");
		Assert.Equal((false, true), (a.activeSelf, b.activeSelf));
		windows.DeactiveObject("B");
		Assert.Equal((true, false), (a.activeSelf, b.activeSelf));
		windows.ActiveObject("B");
		windows.ActiveObject("A"); // more openings than windows
		windows.DeactiveObject("A");
		Assert.Equal((false, true), (a.activeSelf, b.activeSelf));
		windows.DeactiveObject("B");
		windows.DeactiveObject("A");
		windows.DeactiveObject("A"); // closed once more
		windows.ActiveObject("B");
		Assert.True(b.activeSelf);

		// Swicth turns the panels over. The other components acted on the first frame: "Mostrar"
		// is shown, "Esconder" can no longer be found among active objects, and the notice has
		// turned itself off.
		panels.Swicth();
		Assert.Equal((false, true), (panels.painel[0].activeSelf, panels.painel[1].activeSelf));
		Assert.True(GameObject.Find("Mostrar").activeSelf);
		Assert.Null(GameObject.Find("Esconder"));
		Assert.False(turnOff.gameObject.activeSelf);

		// After the 0.02 s first frame, 0.5 s more is not enough and 0.6 s more is: the object
		// appears between 0.52 and 1.12 s.
		Frames(1, 0.5f);
		Assert.Null(GameObject.Find("Depois"));
		Frames(1, 0.6f);
		Assert.NotNull(GameObject.Find("Depois"));

		// With maxExams 2 the button stays usable after the first call and is disabled on the
		// second.
		exams.checkMax();
		Assert.True(exams.GetComponent<Button>().interactable);
		exams.checkMax();
		Assert.False(exams.GetComponent<Button>().interactable);
	}

	[Fact]
	public void SoundPlaysAndMutes()
	{
		AudioController controller = Add<AudioController>("Som");
		AudioSource source = controller.gameObject.AddComponent<AudioSource>();
		controller.mouseOverEffect = new AudioClip();
		controller.mouseClick = new AudioClip();
		AudioEvents events = Add<AudioEvents>("Eventos");
		events.mouseClick = Add<AudioSource>("Clique");
		events.mouseOver = Add<AudioSource>("Sobre");
		AudioTurn turn = Add<AudioTurn>("Ouvinte");
		AudioListener listener = turn.gameObject.AddComponent<AudioListener>();
		Frames();

		// setMouseOver plays through the AudioSource found on the controller's own object; after
		// _audioSource is replaced, the click clip goes to the new source.
		controller.setMouseOver();
		Assert.Same(controller.mouseOverEffect, source.clip);
		Assert.True(source.isPlaying);
		controller._audioSource = source = Add<AudioSource>("Som do clique");
		controller.setMouseClick();
		Assert.Same(controller.mouseClick, source.clip);
		Assert.True(source.isPlaying);
		// playClick starts only the click source.
		events.playClick();
		Assert.Equal((true, false), (events.mouseClick.isPlaying, events.mouseOver.isPlaying));
		// Each call flips the listener, so two calls bring it back on.
		turn.TurnOnOff();
		Assert.False(listener.enabled);
		turn.TurnOnOff();
		Assert.True(listener.enabled);
	}

	[Fact]
	public void LookAndFeel()
	{
		MainCamera();
		Sprite sprite = new Sprite();
		BackgroundHandler background = Add<BackgroundHandler>("Fundo");
		Image backgroundImage = background.gameObject.AddComponent<Image>();
		ChangeImage change = Add<ChangeImage>("Botao");
		change.gameObject.AddComponent<Image>();
		change.image = sprite;
		AdjustmentColor adjust = Add<AdjustmentColor>("Icone");
		adjust.gameObject.AddComponent<Image>().color = new Color(0.2f, 0.4f, 0.6f);
		adjust.levelOpacity = 0.3f;
		CaseStars stars = Add<CaseStars>("Estrela");
		stars.gameObject.AddComponent<Image>();
		stars.active = true;
		BlickEffect blink = Add<BlickEffect>("Alvo", null, 50, 50);
		blink.gameObject.AddComponent<Collider2D>();
		blink.timeToBlick = 0.5;
		blink.image1 = Obj("Esfera1");
		blink.image2 = Obj("Esfera2");
		Renderer sphere = blink.image1.AddComponent<SpriteRenderer>();
		blink.image2.AddComponent<SpriteRenderer>();
		Animator animator = Add<Animator>("Perfil");
		animator.gameObject.tag = "Profile";
		SetBool setBool = Add<SetBool>("Menu");
		setBool._anim = animator;
		setBool.onOff = true;
		SetTrigger setTrigger = Add<SetTrigger>("Atraso");
		setTrigger.obj = animator.gameObject;
		setTrigger.trigger = "Fechar";
		setTrigger.time = 1;
		animator.gameObject.AddComponent<AnimatorController>();
		Frames();

		// Both components put the given sprite on the Image of their own object.
		background.SetBackground(sprite);
		Assert.Same(sprite, backgroundImage.sprite);
		change.Click();
		Assert.Same(sprite, change.GetComponent<Image>().sprite);
		// PutOpacity keeps red, green and blue and sets alpha to levelOpacity.
		adjust.PutOpacity();
		Assert.Equal((0.2f, 0.6f, 0.3f), (adjust.GetComponent<Image>().color.r, adjust.GetComponent<Image>().color.b, adjust.GetComponent<Image>().color.a));
		adjust.PutVisible();
		Assert.Equal(255, adjust.GetComponent<Image>().color.a);
		Assert.Equal(new Color(1f, 0.97f, 0.62f, 1f), stars.GetComponent<Image>().color);

		// The sphere is sampled after 0.6 s steps, longer than timeToBlick: shown at first, then
		// off, shown again while the pointer is on the target at (50, 50), and off once it leaves.
		Assert.True(sphere.enabled);
		Frames(1, 0.6f);
		Assert.False(sphere.enabled);
		Engine.MovePointer(50, 50);
		Frames(3, 0.6f);
		Assert.True(sphere.enabled);
		Engine.MovePointer(0, 0);
		Frames(1, 0.6f);
		Assert.False(sphere.enabled);

		// With onOff set, each Click flips the named bool.
		setBool.Click("Aberto");
		Assert.True(animator.GetBool("Aberto"));
		setBool.Click("Aberto");
		Assert.False(animator.GetBool("Aberto"));
		// The trigger waits for time: 0.5 s has not set it, but 1.1 s has.
		setTrigger.Click();
		Frames(1, 0.5f);
		Assert.False(animator.GetBool("Fechar"));
		Frames(1, 0.6f);
		Assert.True(animator.GetBool("Fechar"));
		animator.GetComponent<AnimatorController>().SetTrigger("Abrir");
		Assert.True(animator.GetBool("Abrir"));
		// OpeningPerfil is created with new and not attached to any object, so it reaches the
		// animator through its "Profile" tag.
		new OpeningPerfil().FadeInPerfil();
		Assert.True(animator.GetBool("FadeIn"));

		GameObject list = Obj("Lista");
		Transform first = Obj("1", list).transform, second = Obj("2", list).transform, third = Obj("3", list).transform;
		LayerHandler layers = new LayerHandler();
		// Moving "1" to index 1 gives 2,1,3. Moving "3" to the top gives 3,2,1, and moving "2" to
		// the bottom gives 3,1,2.
		layers.MoveInHierarchy(first, 1);
		Assert.Equal(new[] { "2", "1", "3" }, new[] { list.transform.GetChild(0).name, list.transform.GetChild(1).name, list.transform.GetChild(2).name });
		layers.MoveTop(third);
		layers.MoveBottom(second);
		Assert.Equal(new[] { "3", "1", "2" }, new[] { list.transform.GetChild(0).name, list.transform.GetChild(1).name, list.transform.GetChild(2).name });
	}

	[Fact]
	public void FollowThePointer()
	{
		MainCamera();
		FollowMouse follow = Add<FollowMouse>("Seguidor");
		follow.moveSpeed = 0.5f;
		DragObject drag = Add<DragObject>("Arrastavel", null, 1, 1);
		Toggle toggle = drag.gameObject.AddComponent<Toggle>();
		Engine.MovePointer(10, 4);
		Frames();
		// With moveSpeed 0.5, each frame covers half of the remaining distance: 0 to 5, then 7.5
		// on x.
		Assert.Equal((5f, 2f), (follow.transform.position.x, follow.transform.position.y));
		Frames();
		Assert.Equal((7.5f, 3f), (follow.transform.position.x, follow.transform.position.y));

		// While the toggle is on, the object sits on the pointer; turned off, it returns to its
		// start at (1, 1).
		toggle.isOn = true;
		Frames();
		Assert.Equal((10f, 4f), (drag.transform.position.x, drag.transform.position.y));
		toggle.isOn = false;
		Frames();
		Assert.Equal((1f, 1f), (drag.transform.position.x, drag.transform.position.y));
	}

	[Fact]
	public void TabMovesToTheFieldBelow()
	{
		EventSystem system = Add<EventSystem>("EventSystem");
		InputField user = Add<InputField>("Usuario"), password = Add<InputField>("Senha");
		user.selectOnDown = password;
		Add<LoginFields>("Login");
		Frames();
		// Tab with nothing selected must not fail.
		Engine.PressKey(KeyCode.Tab); // nothing selected yet
		Frames();
		system.SetSelectedGameObject(user.gameObject, null);

		Engine.PressKey(KeyCode.Tab);
		Frames();
		// Tab moves the selection to the field below and focuses it; with no field below the
		// password, Tab keeps the selection there.
		Assert.Same(password.gameObject, system.currentSelectedGameObject);
		Assert.True(password.isFocused);
		Engine.PressKey(KeyCode.Tab);
		Frames();
		Assert.Same(password.gameObject, system.currentSelectedGameObject);
	}

	[Fact]
	public void OpenUrlEscapesQuotesAndLineBreaks()
	{
		OpenURL open = Add<OpenURL>("Link");
		open.url = "http://example.org/?q='a'\nb\r";
		open.Click();
		// The window.open call shows up in the captured log with quotes, newlines and carriage
		// returns escaped.
		Assert.Contains("window.open('http://example.org/?q=\\'a\\'\\nb\\r')", log.ToString());
	}

	[Fact]
	public void OneCopyAcrossScenesAndCanvasCamera()
	{
		MainCamera();
		DontDestroy first = Add<DontDestroy>("Musica", null, 1, 0);
		Frames();
		DontDestroy second = Add<DontDestroy>("Musica", null, 5, 6);
		second.transform.localScale = new Vector3(2, 2, 2);
		Canvas canvas = Add<Canvas>("Canvas");
		canvas.gameObject.AddComponent<AdjustmentCamera>();
		Frames();

		// The second copy is destroyed; the first one stays as Default and takes over the
		// newcomer's position and scale.
		Assert.True(second == null);
		Assert.Same(first, DontDestroy.Default);
		Assert.Equal((5f, 6f, 2f), (first.transform.position.x, first.transform.position.y, first.transform.localScale.x));
		// AdjustmentCamera gives the canvas the main camera.
		Assert.Same(Camera.main, canvas.worldCamera);
	}
}
