/// <summary>
/// AbsUIWindow that holds a reference to the dice screen's UIDiceScript.
/// </summary>
public class WindowDiceScript : AbsUIWindow
{
	public zillionaire.module.dice.UIDiceScript dice;
}
