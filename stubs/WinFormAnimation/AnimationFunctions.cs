// Stand-in for the WinFormAnimation library (animation easing functions), written from what
// CircularProgressBar's callers set: an easing function is picked from KnownAnimationFunctions.
namespace WinFormAnimation
{
    public static class AnimationFunctions
    {
        /// <summary>
        /// An easing function: the value at a time of the animation, starting at beginningValue and
        /// moving by changeInValue over duration.
        /// </summary>
        public delegate float Function(float time, float beginningValue, float changeInValue, float duration);
    }

    public static class KnownAnimationFunctions
    {
        /// <summary>
        /// Moves at a constant speed.
        /// </summary>
        public static AnimationFunctions.Function Liner { get; } =
            (time, beginningValue, changeInValue, duration) => changeInValue * time / duration + beginningValue;
    }
}
