// Stand-in for the game engine's UI kit: a scroll bar (a progress bar whose value is the scroll position). Written from the calls in src/.
public class UIScrollBar : UIProgressBar
{
}
