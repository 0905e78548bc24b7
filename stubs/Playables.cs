// Stand-in for Unity's timeline player: a Behaviour that the scripts switch on.
namespace UnityEngine.Playables
{
    public class PlayableDirector : Behaviour { }
}
