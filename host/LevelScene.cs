// Scenes 3..82, the levels, from one builder that takes the build index.
public static class LevelScene
{
    public static void Build(int level)
    {
    }
}
