// Stand-in for the SuperBlur camera effect: a Behaviour whose interpolation sets how blurred the view is.
namespace SuperBlur
{
    public class SuperBlur : UnityEngine.Behaviour
    {
        public float interpolation;
    }
}
