// Stand-in for the Unity engine: only the Coroutine type that IViewSystem names. Unity itself
// hands the real one in when the library is loaded by the game.
namespace UnityEngine
{
    public sealed class Coroutine
    {
    }
}
