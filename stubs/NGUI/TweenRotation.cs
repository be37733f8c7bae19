// Stand-in for NGUI's TweenRotation.
public class TweenRotation : UITweener
{
}
