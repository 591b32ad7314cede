/*
 * Tests scoring. A question's GroupPoints totals its ticked options by their ScoreInfo weights and
 * picks a feedback. Clinical exam feedback writes points under each shown result. Physical exam
 * points are added to SystemPoints, and the Acumulator reveals its feedback after a negative
 * score.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScoringTests : Scene
{
	// Two right options (weights 2 and 1) and two wrong ones.
	static GroupPoints Question()
	{
		GameObject question = Obj("Questao");
		GroupPoints group = question.AddComponent<GroupPoints>();
		// Options 0 and 1 are right with weights 2 and 1; options 2 and 3 are wrong with weight
		// -1.
		foreach (var (name, correct, weight) in new[] { ("Certa1", true, 2), ("Certa2", true, 1), ("Errada1", false, -1), ("Errada2", false, -1) })
		{
			OptionCheck option = Add<OptionCheck>(name, question);
			option.correct = correct;
			option.optionFeedback = name;
			option.checkBox = option.gameObject.AddComponent<Toggle>();
			option.gameObject.AddComponent<ScoreInfo>().weight = weight;
		}
		// answer lists the two right options; feedback[0] is the low-score message and feedback[1]
		// the answer.
		group.answer = new[] { question.transform.GetChild(0).gameObject, question.transform.GetChild(1).gameObject };
		group.feedback = new[] { Obj("NotaBaixa", active: false), Obj("Resposta", active: false) };
		return group;
	}

	static void Check(GroupPoints group, params int[] options)
	{
		foreach (int i in options)
		{
			OptionCheck option = group.transform.GetChild(i).GetComponent<OptionCheck>();
			option.checkBox.isOn = true;
			// The toggle is turned on before setCheck, and updatePontuation runs only after all
			// options are registered.
			option.setCheck();
		}
		group.updatePontuation();
	}

	[Fact]
	public void RightAnswersScoreByWeight()
	{
		SingletonResult result = Add<SingletonResult>("Resultado");
		GroupPoints group = Question();
		Frames();
		Check(group, 0, 1);

		// Both right options, weights 2 and 1, give 1500, which is 500 per weight point.
		Assert.Equal(1500, group.potuationTotal);
		Assert.True(group.feedback[1].activeSelf);
		Assert.False(group.feedback[0].activeSelf);
		// The result singleton collects the feedback text of each checked option, in the order
		// checked.
		Assert.Equal(new[] { "Certa1", "Certa2" }, result.getList().ConvertAll(f => f.textFeedback));
	}

	[Fact]
	public void LowScoreNothingCheckedAndWrongOnly()
	{
		Add<SingletonResult>("Resultado");
		GroupPoints low = Question(), none = Question(), wrong = Question();
		Frames();
		Check(low, 1, 2);
		Check(none);
		Check(wrong, 3);

		// One right option of weight 1 plus a wrong one gives 500 and the low-score message.
		// Nothing checked gives -1 and no answer. A wrong option alone gives 0 and shows the
		// answer but not the low-score message.
		Assert.Equal(500, low.potuationTotal);
		Assert.True(low.feedback[0].activeSelf);
		Assert.Equal(-1, none.potuationTotal);
		Assert.False(none.feedback[1].activeSelf);
		Assert.Equal(0, wrong.potuationTotal);
		Assert.True(wrong.feedback[1].activeSelf);
		Assert.False(wrong.feedback[0].activeSelf);
	}

	[Fact]
	public void ClinicalExamFeedbackScoresShownResults()
	{
		SystemPoints system = Add<SystemPoints>("Pontos");
		ClinicalExamResultManager manager = Add<ClinicalExamResultManager>("Exames");
		GameObject feedbackObj = Obj("FeedbackClinicalExam", manager.gameObject);
		FeedbackClinical feedback = feedbackObj.AddComponent<FeedbackClinical>();
		// Each result's weight is written as points times 100: 3 gives 300 and -2 gives -200.
		feedback.weights = new[] { 3, -2, 2 };
		feedbackObj.AddComponent<Acumulator>().feedback = Obj("Semantica", active: false);
		GameObject results = Obj("Results", feedbackObj);
		for (int i = 0; i < 3; i++)
		{
			GameObject r = Obj("Result" + (i + 1), results, active: false);
			r.AddComponent<ScoreInfo>().weight = feedback.weights[i];
			Add<Text>("Text", Obj("picPoints", r));
		}
		Frames();
		// Only Result1 and Result2 get a score; Result3 keeps an empty text.
		manager.SetExams(1, 3);
		manager.SetExams(2, 3);
		feedback.CalculatePoints();

		Text Points(int i) => results.transform.Find("Result" + i + "/picPoints/Text").GetComponent<Text>();
		Assert.True(manager.results[1].activeSelf);
		Assert.False(manager.results[2].activeSelf);
		Assert.Equal("300 pontos", Points(1).text);
		Assert.Equal("-200 pontos", Points(2).text);
		Assert.Equal(Color.red, Points(2).color);
		Assert.Equal("", Points(3).text);
		// The total is 300 + (-200) = 100. The negative score is coloured red and turns on the
		// Acumulator's feedback.
		Assert.Equal(100, system.points);
		Assert.True(feedbackObj.GetComponent<Acumulator>().feedback.activeSelf);
	}

	[Fact]
	public void PhysicalExamPointsGoToTheSystem()
	{
		SystemPoints system = Add<SystemPoints>("Pontos");
		PhysicalExamsPoints exams = Add<PhysicalExamsPoints>("Exames");
		Acumulator acumulator = exams.gameObject.AddComponent<Acumulator>();
		acumulator.feedback = Obj("Semantica", active: false);
		exams.weights = new[] { 6, -2 };
		exams._textPoints = new[] { Add<Text>("Peso"), Add<Text>("Altura") };
		Frames();

		exams.setPoints(0);
		// A positive score is written with a plus sign and a space; a negative one has only the
		// minus.
		Assert.Equal("+ 600 pontos", exams._textPoints[0].text);
		Assert.Equal(600, system.points);
		// The feedback stays hidden after a positive score and appears once 200 points are taken
		// away.
		Assert.False(acumulator.feedback.activeSelf);

		exams.setPoints(1);
		Assert.Equal("-200 pontos", exams._textPoints[1].text);
		Assert.Equal(400, system.points);
		Assert.True(acumulator.feedback.activeSelf);
	}
}
