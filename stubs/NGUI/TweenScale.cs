// Stand-in for NGUI's TweenScale.
public class TweenScale : UITweener
{
}
