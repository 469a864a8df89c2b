/// <summary>
/// Singleton component whose public count field tracks how far data loading has progressed.
/// </summary>
public class GameDataLoader : SingletonMB<GameDataLoader>
{
    public enum CountData { _None, _Last }

    public CountData count;
}
