// Which ad unit ids AdManager uses: Testing puts in the test ids, Live keeps the ones set in the scene.
public enum GameMode
{
    Testing,
    Live
}
