/*
 * Runs the race HUD as a state machine over HUD_MODE. Gameplay calls the public methods to feed
 * stats and score and to switch modes. Update advances the clock, the score count-up, the black
 * band and the timed transitions, and OnGUI dispatches to one drawing method per mode. The race
 * goes INTRO, INGAME, RACE_FINISHED, SENDING_MESSAGE, SCORE, then WIN or LOSE. OPTIONS and
 * EXIT_CONFIRM return to the single remembered previous mode. Options persist by reflection over
 * private fields named m_Options.
 */
using System;
using System.Reflection;
using UnityEngine;
using static HUD_MODE;

[Serializable]
public enum HUD_MODE {
	INTRO,
	INGAME,
	PAUSE,
	OPTIONS,
	RACE_FINISHED,
	SCORE,
	WIN,
	LOSE,
	EXIT_CONFIRM,
	SENDING_MESSAGE,

}

[Serializable]
[AddComponentMenu("Snowboarder/Player/HUD")]
public class SnowboarderHud : MonoBehaviour {
	public GUISkin gSkin;

	public GUITexture HudBlackBandImage;

	public GUITexture HudPadImage;

	public GUITexture HudSnowImage;

	public float AdviceDuration = 1.5f;

	public AudioClip m_CancelClip;

	public AudioClip m_ValidateClip;

	public AudioClip m_SelectionChangeClip;

	public AudioClip m_ScoreLoopEndofRaceClip;

	/// <summary>
	/// Once set, Update counts m_ExitTimer down and then loads the start menu.
	/// </summary>
	private bool m_bItMustExitToMenu = false;

	private bool m_bItsMustDisplayBoostFx = false;

	private int m_SelectedPlayerIndex;

	private int m_MultiplicatorIndex;

	private int m_UserScore;

	private int m_DisplayedUserScore;

	private float m_CurrentBlackBandPosition;

	private float m_TargetBlackBandPosition;

	/// <summary>
	/// Seconds left in SENDING_MESSAGE before the score page appears.
	/// </summary>
	private float m_GhostSendingTimer;

	private bool m_TimerOn = false;

	private float m_StartTime = 0.0f;

	private float m_CurrentTime = 0.0f;

	private int m_StatsTrickCount;

	private int m_StatsSpinCount;

	private int m_StatsGatesCount = 0;

	private float m_StatsGrindingDistance;

	private float m_StatsInAirDuration;

	/// <summary>
	/// Starts at 1, so SetComboMaxCount never reports a chain shorter than one.
	/// </summary>
	private int m_StatsMaximumChainTricksCount = 1;

	private float m_StatsMaxJumpHeight = 0;

	string m_StatsInAirDurationString;

	private float m_StatsRidingDuration = 0;

	string m_StatsRidingDurationString;

	private bool m_DisplayInterface = false;

	/// <summary>
	/// Seconds left to show the "+score" popup; SetScoreToAdd sets it and Update lowers it each
	/// frame.
	/// </summary>
	private float m_AlphaValue = 0.0f;

	private float m_StartAlphaValue = 0.0f;

	private float m_ExitTimer;

	private float m_BoostStep = 0;
	private float m_ScoreLogoPosition0;
	private float m_ScoreLogoPosition1;
	private float m_ScoreLogoPosition2;
	private float m_ScoreLogoPosition3;
	private float m_ScoreLogoPosition4;
	private float m_RaceFinishedPosition;
	private int m_minute = 0;
	private int m_second = 0;
	private int m_dixieme = 0;
	private int m_BoostImageIndex = 0;
	private float m_BoostTimer = 0;
	private int m_BoostEffectTimer = 0;

	//Option page
	private bool m_OptionsAccelerometerToogle = false;
	private bool m_OptionsVibrationToogle = false;

	private float m_OptionsSelectedLanguage = 0;
	private float m_OptionsSoundVolumeSliderValue = 0.0f;
	private float m_OptionsSensibilitSliderValue = 0.0f;
	private float m_OptionsMusicVolumeSliderValue= 0.0f;
	//Score Display;
	private float m_NewRecordSizeFactor;
	private bool m_HasBeatWorldRecord;
	private bool m_HasBeatFriendRecord;
	private bool m_HasBeatLocalRecord;
	public AudioSource m_SoundAudioSource;

	private int m_ScoreToAdd;
	private float m_TempScorePosition;
	private bool g_LiteVersion;
	private HUD_MODE m_HudMode;
	/// <summary>
	/// Holds only one level of history: opening options from pause and pressing Back returns to
	/// PAUSE.
	/// </summary>
	private HUD_MODE  m_OldHudMode;

	//Public functions
	public void StartRace()
	{
		m_TimerOn = true;
		m_StartTime = Time.time;
		HideBlackBand();
		ChangeHudMode(INGAME);
	}

	public void EndRace(int final_score)
	{
		m_TimerOn = false;
		m_UserScore = final_score;
		ShowBlackBand();
		ChangeHudMode(RACE_FINISHED);
	}

	/// <summary>
	/// Resetting the displayed score to 0 makes Update count it back up to the final score while
	/// the loop clip plays.
	/// </summary>
	public void GoToScoreDisplayMode()
	{
		ChangeHudMode(SCORE);
		m_DisplayedUserScore = 0;
		m_SoundAudioSource.clip = m_ScoreLoopEndofRaceClip;
		m_SoundAudioSource.loop = true;
		m_SoundAudioSource.Play();
	}

	public void IncreaseTrickCount(int value)
	{
		m_StatsTrickCount += value;
	}

	public void IncreaseSpinCount(int value)
	{
		m_StatsSpinCount += value;
	}

	public void IncreaseGatesCount()
	{
		m_StatsGatesCount++;
	}

	public void SetComboMaxCount(int value)
	{
		m_StatsMaximumChainTricksCount = Math.Max(m_StatsMaximumChainTricksCount, value);
	}

	public void SetMaxJumpHeight(float value)
	{
		m_StatsMaxJumpHeight = Math.Max(m_StatsMaxJumpHeight, value);
	}

	public void AddRidingDuration(float value)
	{
		m_StatsRidingDuration += value;
		// Kept as a string because the score page prints it; for example, 12.34 seconds becomes
		// "12.3s".
		m_StatsRidingDurationString = $"{m_StatsRidingDuration:0.0}s";
	}

	public void AddInAirDuration(float value)
	{
		m_StatsInAirDuration += value;
		m_StatsInAirDurationString = $"{m_StatsInAirDuration:0.0}s";
	}

	public void AddGrindDistance(float value)
	{
		m_StatsGrindingDistance += value;
	}

	public void HasBeatWorldRecord(bool value)
	{
		m_HasBeatWorldRecord = value;
	}

	public void SetBoostStep(float value)
	{
		m_BoostStep = value;
	}

	public void SetMultiplicator(int index)
	{
		m_MultiplicatorIndex = index;
	}

	public void SetScoreToAdd(int score_to_add)
	{
		m_ScoreToAdd = score_to_add;
		// Restarts the popup so it shows for AdviceDuration seconds.
		m_AlphaValue = AdviceDuration;
	}

	public void SetScore(int score)
	{
		m_UserScore = score;
	}

	public void EnterPause()
	{
		// A time scale of 0 also stops Time.time, so paused time is not added to the race clock.
		Time.timeScale = 0;
		ChangeHudMode(PAUSE);
	}

	public void ExitPause()
	{
		Time.timeScale = 1;
		ChangeHudMode(INGAME);
	}
	
	public void UpdateAndRecordGhost()
	{
		var key = "LocalRecord" + m_SelectedPlayerIndex;
		// A missing key reads as 0, so on the first run any positive score is a record; an equal
		// score is not.
		m_HasBeatLocalRecord = m_UserScore > PlayerPrefs.GetInt(key);
		if (m_HasBeatLocalRecord)
			PlayerPrefs.SetInt(key, m_UserScore);
		// Update moves to the score page once this one second has run out.
		m_GhostSendingTimer = 1;
		ChangeHudMode(SENDING_MESSAGE);
	}

	//Black band update
	public void ShowBlackBand()
	{
		// Integer division: a 1080-pixel screen gives a 135-pixel band.
		m_TargetBlackBandPosition = Screen.height / 8;
	}

	public void HideBlackBand()
	{
		m_TargetBlackBandPosition = 0;
	}

	public void ForceHideBlackBands()
	{
		m_TargetBlackBandPosition = m_CurrentBlackBandPosition = 0;
	}

	public void UpdateBlackBand()
	{
		// Moves by one screen height per second, so showing the band takes about an eighth of a
		// second.
		m_CurrentBlackBandPosition = Mathf.MoveTowards(m_CurrentBlackBandPosition, m_TargetBlackBandPosition, Screen.height * Time.deltaTime);
		HudBlackBandImage.pixelInset = new Rect(0, 0, Screen.width, m_CurrentBlackBandPosition);
	}

	public void DisplayTrickHud()
	{
		m_DisplayInterface = true;
	}

	public void HideTrickHud()
	{
		m_DisplayInterface = false;
	}

	public void DisplayBoostFX()
	{
		HudSnowImage.enabled = m_bItsMustDisplayBoostFx = true;
	}

	public void HideBoostFX()
	{
		HudSnowImage.enabled = m_bItsMustDisplayBoostFx = false;
	}

	public void UserWantRestart()
	{
		// Time scale is global and would stay 0 after a reload started from pause.
		Time.timeScale = 1;
		Restart();
	}

	public void Restart()
	{
		Application.LoadLevel(Application.loadedLevelName);
	}



	public virtual void Awake()
	{
		// Reads 0 when no player has been chosen yet.
		m_SelectedPlayerIndex = PlayerPrefs.GetInt("SelectedPlayer");
	}

	public virtual void Start()
	{
		ShowBlackBand();
		HideBoostFX();
		ChangeHudMode(INTRO);
	}

	public virtual void Update()
	{
		if (m_TimerOn)
			m_CurrentTime = Time.time - m_StartTime;
		// The cast binds before the division. For example, 125.37 seconds gives minute 2, second
		// 5, and 1253 % 10 = 3 for the tenths digit. When the timer is off, these keep showing the
		// last time.
		m_minute = (int)m_CurrentTime / 60;
		m_second = (int)m_CurrentTime % 60;
		m_dixieme = (int)(m_CurrentTime * 10) % 10;
		// Counts toward the score at about 1000 points per second; the int cast drops each frame's
		// fractional step.
		m_DisplayedUserScore = (int)Mathf.MoveTowards(m_DisplayedUserScore, m_UserScore, 1000 * Time.deltaTime);
		m_AlphaValue -= Time.deltaTime;
		UpdateBlackBand();
		// Short-circuiting means the ghost timer only runs down while in SENDING_MESSAGE.
		if (m_HudMode == SENDING_MESSAGE && (m_GhostSendingTimer -= Time.deltaTime) <= 0)
			GoToScoreDisplayMode();
		// The Yes button restores the time scale first, so this 1.5-second wait advances.
		if (m_bItMustExitToMenu && (m_ExitTimer -= Time.deltaTime) <= 0)
			Application.LoadLevel("startmenu_00");
	}

	public virtual void EnterOptionsPage()
	{
		LoadOrSaveOptions(false);
		ChangeHudMode(OPTIONS);
	}

	public virtual void OnGUI()
	{
		GUI.skin = gSkin;
		// Picks the drawer by the mode's integer; a new array is built on every GUI call.
		new Action[] { OnGui_Intro, OnGui_InGame, OnGui_Pause, OnGui_Options, OnGui_RaceFinished, OnGui_Score, OnGui_Win, OnGui_Lose, OnGui_ExitConfirmation, OnGui_SendingMessage }[(int)m_HudMode]();
	}

	void ChangeHudMode(HUD_MODE _new_mode)
	{
		m_OldHudMode = m_HudMode;
		m_HudMode = _new_mode;
		// The pad image is visible only while racing.
		HudPadImage.enabled = _new_mode == INGAME;
	}

	public virtual void OnGui_Intro()
	{
		GUILayout.Label("Get ready");
	}

	public virtual void OnGui_InGame()
	{
		GUILayout.Label($"Score {m_DisplayedUserScore} x{m_MultiplicatorIndex + 1} {m_minute}:{m_second:00}.{m_dixieme}");
		// The popup appears only while the trick HUD is on and within AdviceDuration of the last
		// SetScoreToAdd.
		if (m_DisplayInterface && m_AlphaValue > 0)
			GUILayout.Label("+" + m_ScoreToAdd);
		GUILayout.Label($"Boost {m_BoostStep}" + (m_bItsMustDisplayBoostFx ? " BOOST!" : ""));
		if (Button("Pause", m_ValidateClip))
			EnterPause();
	}

	public virtual void OnGui_Pause()
	{
		GUILayout.Label("Pause");
		if (Button("Resume", m_CancelClip))
			ExitPause();
		if (Button("Options", m_ValidateClip))
			EnterOptionsPage();
		RetryOrQuit();
	}

	public virtual void OnGui_Options()
	{
		// Cleared so that only changes made on this page trigger the selection sound.
		GUI.changed = false;
		m_OptionsAccelerometerToogle = GUILayout.Toggle(m_OptionsAccelerometerToogle, "Accelerometer");
		m_OptionsVibrationToogle = GUILayout.Toggle(m_OptionsVibrationToogle, "Vibration");
		m_OptionsSelectedLanguage = Slider("Language", m_OptionsSelectedLanguage, 1);
		m_OptionsSoundVolumeSliderValue = Slider("Sound volume", m_OptionsSoundVolumeSliderValue, 10);
		m_OptionsSensibilitSliderValue = Slider("Sensitivity", m_OptionsSensibilitSliderValue, 10);
		m_OptionsMusicVolumeSliderValue = Slider("Music volume", m_OptionsMusicVolumeSliderValue, 10);
		if (GUI.changed)
			m_SoundAudioSource.PlayOneShot(m_SelectionChangeClip);
		if (Button("Back", m_CancelClip))
		{
			// Saves before leaving, so the values read on the next entry are the ones just edited.
			LoadOrSaveOptions(true);
			ChangeHudMode(m_OldHudMode);
		}
	}



	public virtual void OnGui_RaceFinished()
	{
		GUILayout.Label("Race finished");
		if (Button("Next", m_ValidateClip))
			UpdateAndRecordGhost();
	}

	public virtual void OnGui_Score()
	{
		GUILayout.Label($"Score {m_DisplayedUserScore} tricks {m_StatsTrickCount} spins {m_StatsSpinCount} gates {m_StatsGatesCount} chain {m_StatsMaximumChainTricksCount} grind {m_StatsGrindingDistance} air {m_StatsInAirDurationString} riding {m_StatsRidingDurationString} jump {m_StatsMaxJumpHeight}");
		if (Button("Next", m_ValidateClip))
			ChangeHudMode(m_HasBeatWorldRecord || m_HasBeatFriendRecord || m_HasBeatLocalRecord ? WIN : LOSE);
	}

	public virtual void OnGui_Lose()
	{
		GUILayout.Label("No record");
		RetryOrQuit();
	}

	public virtual void OnGui_Win()
	{
		GUILayout.Label("New record!");
		RetryOrQuit();
	}

	void OnGui_SendingMessage()
	{
		GUILayout.Label("Sending...");
	}

	void OnGui_ExitConfirmation()
	{
		GUILayout.Label("Leave the race?");
		if (Button("Yes", m_ValidateClip))
		{
			Time.timeScale = 1;
			m_bItMustExitToMenu = true;
			m_ExitTimer = 1.5f;
			// Reaches any component on this GameObject that has a fadeOut method, such as Fader's.
			SendMessage("fadeOut");
		}
		if (Button("No", m_CancelClip))
			ChangeHudMode(m_OldHudMode);
	}

	/// <summary>
	/// Plays the clip only on the frame the button is clicked.
	/// </summary>
	bool Button(string text, AudioClip clip)
	{
		if (!GUILayout.Button(text))
			return false;
		m_SoundAudioSource.PlayOneShot(clip);
		return true;
	}

	/// <summary>
	/// Shared by the pause, win and lose pages; Quit asks for confirmation first.
	/// </summary>
	void RetryOrQuit()
	{
		if (Button("Retry", m_ValidateClip))
			UserWantRestart();
		if (Button("Quit", m_CancelClip))
			ChangeHudMode(EXIT_CONFIRM);
	}

	float Slider(string text, float value, float max)
	{
		GUILayout.Label(text);
		return GUILayout.HorizontalSlider(value, 0, max);
	}

	void LoadOrSaveOptions(bool save)
	{
		// Each field's current value is passed as the GetFloat default, so a missing key keeps the
		// field unchanged. On save, the value is written and then read back as is. Bools travel as
		// 1 or 0: true is stored as 1.0 and converts back to true.
		foreach (var field in GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
			if (field.Name.StartsWith("m_Options"))
			{
				var value = Convert.ToSingle(field.GetValue(this));
				if (save)
					PlayerPrefs.SetFloat(field.Name, value);
				field.SetValue(this, Convert.ChangeType(PlayerPrefs.GetFloat(field.Name, value), field.FieldType));
			}
	}

	public virtual void Main()
	{

	}
}
