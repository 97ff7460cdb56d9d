/// <summary>
/// State shared between the menus and the levels.
/// </summary>
public static class Global
{
    public static bool g_game_has_started_for_UI_map_move;
    public static int g_next_game_id;
    public static bool g_unlock_game;
}
