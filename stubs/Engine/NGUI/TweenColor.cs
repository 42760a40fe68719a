// Stand-in of NGUI's TweenColor: nothing is drawn, so only the timing and the finish call remain.
public class TweenColor : UITweener
{
}
