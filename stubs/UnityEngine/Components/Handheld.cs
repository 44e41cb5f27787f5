// Stand-in for Unity's UnityEngine.Handheld: there is no movie player; a movie "plays" and returns at once.
using System;

namespace UnityEngine
{
    public static class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            return true;
        }
    }
}
