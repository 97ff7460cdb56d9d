/// <summary>
/// Play state shared by the scripts of a level.
/// </summary>
public static class GlobalScript
{
    // 0 when the hero's move target is a HeroItem, 1 when it is a ChickenItem.
    public static int g_hero_chicken_item;
    // PlayDetectArea checks for a closer Tiger once every COUNT frames.
    public static int COUNT = 5;
    public static bool ringAffect;
    public static int g_score;
    public static bool g_hasDoorKey;
}
