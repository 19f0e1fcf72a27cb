/// <summary>
/// Process-wide static flags that outlive each menu load; tests reset both.
/// </summary>
public static class GameVars {
	public static bool disableMusic;
	public static bool isLoggedIn;
}
