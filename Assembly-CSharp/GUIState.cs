/// <summary>
/// Two values for a GUI's state: the main UI or loading.
/// </summary>
public enum GUIState
{
    MainUI,
    Loading
}
