namespace AxUnit.Runner.Core.MetaData.Playlist
{
    /// <summary>
    /// A playlist of the tests to run.
    /// </summary>
    public class AxUnitPlaylist
    {
    }
}
