using UnityEngine;

/// <summary>
/// The HUD shows one of these screens at a time; each value has a matching OnGui_ method.
/// </summary>
[System.Serializable]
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

[System.Serializable]
[AddComponentMenu("Snowboarder/Player/HUD")]
public class SnowboarderHud : MonoBehaviour {
	public GUISkin gSkin;

	public GUITexture HudBlackBandImage;

	public GUITexture HudPadImage;

	public GUITexture HudSnowImage;

	/// <summary>
	/// Seconds an advice message stays on screen.
	/// </summary>
	public float AdviceDuration = 1.5f;

	public AudioClip m_CancelClip;

	public AudioClip m_ValidateClip;

	public AudioClip m_SelectionChangeClip;

	public AudioClip m_ScoreLoopEndofRaceClip;

	private bool m_bItMustExitToMenu = false;

	private bool m_bItsMustDisplayBoostFx = false;

	private int m_SelectedPlayerIndex;

	private int m_MultiplicatorIndex;

	/// <summary>
	/// Actual score, kept apart from the displayed value so the shown number can lag behind it.
	/// </summary>
	private int m_UserScore;

	/// <summary>
	/// The score currently drawn on screen, which may differ from m_UserScore.
	/// </summary>
	private int m_DisplayedUserScore;

	private float m_CurrentBlackBandPosition;

	private float m_TargetBlackBandPosition;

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
	/// Starts at 1 rather than 0; the first trick already counts as a chain of one.
	/// </summary>
	private int m_StatsMaximumChainTricksCount = 1;

	private float m_StatsMaxJumpHeight = 0;

	/// <summary>
	/// Text form of the air time, kept beside the float for display.
	/// </summary>
	string m_StatsInAirDurationString;

	private float m_StatsRidingDuration = 0;

	string m_StatsRidingDurationString;

	private bool m_DisplayInterface = false;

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
	/// <summary>
	/// Tenths of a second for the race clock, next to minutes and seconds.
	/// </summary>
	private int m_dixieme = 0;
	private int m_BoostImageIndex = 0;
	private float m_BoostTimer = 0;
	private int m_BoostEffectTimer = 0;

	//Option page
	private bool m_OptionsAccelerometerToogle = false;
	private bool m_OptionsVibrationToogle = false;

	private float m_OptionsSelectedLanguage = 0;
	/// <summary>
	/// Slider fields for the options page, all starting at zero.
	/// </summary>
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
	/// <summary>
	/// The screen now shown; m_OldHudMode keeps the previous one, for example to return from
	/// options.
	/// </summary>
	private HUD_MODE m_HudMode;
	private HUD_MODE  m_OldHudMode;

	//Public functions
	public void StartRace()
	{

	}

	/// <summary>
	/// Takes the final score from the caller instead of reading m_UserScore.
	/// </summary>
	public void EndRace(int final_score)
	{

	}

	public void GoToScoreDisplayMode()
	{
	}

	public void IncreaseTrickCount(int value)
	{

	}

	public void IncreaseSpinCount(int value)
	{

	}

	public void IncreaseGatesCount()
	{

	}

	public void SetComboMaxCount(int value)
	{

	}

	public void SetMaxJumpHeight(float value)
	{

	}

	public void AddRidingDuration(float value)
	{

	}

	public void AddInAirDuration(float value)
	{
	}

	public void AddGrindDistance(float value)
	{
	}

	public void HasBeatWorldRecord(bool value)
	{
	}

	public void SetBoostStep(float value)
	{
	}

	public void SetMultiplicator(int index)
	{
	}

	public void SetScoreToAdd(int score_to_add)
	{

	}

	public void SetScore(int score)
	{

	}

	public void EnterPause()
	{

	}

	public void ExitPause()
	{
	}
	
	public void UpdateAndRecordGhost()
	{

	}

	//Black band update
	public void ShowBlackBand()
	{
	}

	public void HideBlackBand()
	{
	}

	/// <summary>
	/// Unlike HideBlackBand, this is named to force the bands hidden at once rather than move them
	/// toward a target.
	/// </summary>
	public void ForceHideBlackBands()
	{
	}

	public void UpdateBlackBand()
	{
	}

	public void DisplayTrickHud()
	{

	}

	public void HideTrickHud()
	{

	}

	public void DisplayBoostFX()
	{

	}

	public void HideBoostFX()
	{
 
	}

	public void UserWantRestart()
	{

	}

	public void Restart()
	{
	}



	public virtual void Awake()
	{


	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void EnterOptionsPage()
	{


	}

	public virtual void OnGUI()
	{
	
	}

	/// <summary>
	/// Private; other components use the public entry points such as EnterPause or EndRace to
	/// switch screens.
	/// </summary>
	void ChangeHudMode(HUD_MODE _new_mode)
	{
	}

	public virtual void OnGui_Intro()
	{

	}

	public virtual void OnGui_InGame()
	{

	}

	public virtual void OnGui_Pause()
	{
	
	}

	public virtual void OnGui_Options()
	{

	}



	public virtual void OnGui_RaceFinished()
	{

	}

	public virtual void OnGui_Score()
	{

	}

	public virtual void OnGui_Lose()
	{

	}

	public virtual void OnGui_Win()
	{

	}

	void OnGui_SendingMessage()
	{

	}

	void OnGui_ExitConfirmation()
	{

	}

	public virtual void Main()
	{

	}
}
