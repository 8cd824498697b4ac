namespace AxUnit.Runner.Core.MetaData.Playlist
{
    /// <summary>
    /// Makes playlists.
    /// </summary>
    public static class AxUnitPlaylistFactory
    {
        /// <summary>
        /// Returns a new playlist that runs all tests.
        /// </summary>
        public static AxUnitPlaylist GetAllRunningPlaylist()
        {
            return new AxUnitPlaylist();
        }
    }
}
