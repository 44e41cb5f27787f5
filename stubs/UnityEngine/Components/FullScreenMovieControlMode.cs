// Stand-in for Unity's UnityEngine.FullScreenMovieControlMode: the controls shown over a full-screen movie.
namespace UnityEngine
{
    public enum FullScreenMovieControlMode
    {
        Hidden = 3,
    }
}
