// Scene 2, after a level: statistics, the weapon shop, the upgrade panel and the in-app panel.
public static class ShopScene
{
    public static void Build()
    {
    }
}
