// Stand-in for the Pollfish survey SDK: a survey service is not rebuilt. Setting it up receives a
// survey; showing it opens, completes and closes it through the events; ShouldQuit answers
// should-quit.
using System;

public enum Position { TOP_LEFT, BOTTOM_LEFT, TOP_RIGHT, BOTTOM_RIGHT, MIDDLE_LEFT, MIDDLE_RIGHT }

public static class Pollfish
{
	public static event Action<string> surveyCompletedEvent;
	public static event Action surveyOpenedEvent;
	public static event Action surveyClosedEvent;
	public static event Action<string> surveyReceivedEvent;
	public static event Action surveyNotAvailableEvent;
	public static event Action userNotEligibleEvent;
	public static event Action shouldQuitEvent;
	public static event Action shouldNotQuitEvent;

	static bool hasSurvey;

	public static void PollfishInitFunction(int position, int padding, string apiKey, bool debugMode, bool customMode)
	{
		Console.WriteLine("[pollfish] set up, survey received");
		hasSurvey = true;
		surveyReceivedEvent?.Invoke("survey");
	}

	public static void ShowPollfish()
	{
		if (!hasSurvey)
		{
			surveyNotAvailableEvent?.Invoke();
			return;
		}
		hasSurvey = false;
		Console.WriteLine("[pollfish] survey opened, answered and closed");
		surveyOpenedEvent?.Invoke();
		surveyCompletedEvent?.Invoke("survey");
		surveyClosedEvent?.Invoke();
	}

	public static void HidePollfish() { }
	public static void SetEventObjectPollfish(string objectName) { }
	public static void ShouldQuit() { shouldQuitEvent?.Invoke(); }
}
