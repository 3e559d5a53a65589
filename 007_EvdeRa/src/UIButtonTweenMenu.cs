/// <summary>
/// The main menu's button tween: a UIButtonTween that the menu plays by calling OnClick.
/// </summary>
public class UIButtonTweenMenu : UIButtonTween
{
}
