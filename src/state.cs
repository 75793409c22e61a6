/// <summary>
/// Screen codes for GameUI: _state picks the in-level screen and _stateEnd the end-of-level one.
/// Both fields start at 0, so screenController and endMenu are 0.
/// </summary>
public class state {

	public const int screenController = 0;
	public const int endMenu = 0;
	public const int pauseMenu = 1;
	public const int pauseMenuAreYouSureRestart = 2;
	public const int pauseMenuAreYouSureGoHome = 3;
	public const int pauseMenuAreYouSureShop = 4;
	public const int selectLevel = 5;
	public const int optionsMenu = 6;
	public const int optionsMenuSelectLanguage = 7;
	public const int optionsMenuSelectPlayer = 8;

}
