// Scene 1, the title: main menu, options, how to play, the warning menu and the character and
// stage selectors.
public static class TitleScene
{
    public static void Build()
    {
    }
}
