/*
 * Drives a tile's interaction states as separate state components. TileStateMachineBeh switches
 * between them, calling OnExit on the old state before OnEnter on the new one, and passes clicks
 * to the current state. The inputable state stores a click callback from its enter argument. The
 * up-back and step-on states play an animation, wait until it ends, and then return the tile to
 * the normal state. The uninputable state greys out the tile's sprites and text and ignores
 * clicks.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// By default, a click opens the tile's description; the subclasses below override OnClick to
/// change this.
/// </summary>
public abstract class AbsTileStateBeh : MonoBehaviour
{
    public AbsTileBeh tileBeh;

    public virtual void OnEnter(object arg)
    {
    }

    public virtual void OnExit(object arg)
    {
    }

    public virtual void OnClick(object arg)
    {
        tileBeh.ShowDescription();
    }
}

public class TileNormalStateBeh : AbsTileStateBeh
{
}

public class TileInputableStateBeh : AbsTileStateBeh
{
    // 这个地块点击的时候返回
    private TileClickDelegate tileClickDelegate;

    public override void OnEnter(object arg)
    {
        // The enter argument must be a TileClickDelegate or null; a value of any other type makes
        // this cast throw.
        tileClickDelegate = (TileClickDelegate)arg;
        tileBeh.baseAnimComp.Play(AbsTileBeh.UpAnim);
    }

    public override void OnClick(object arg)
    {
        // After OnExit clears the callback, clicks do nothing.
        if (tileClickDelegate == null)
        {
            return;
        }
        tileClickDelegate(tileBeh.tileIndex);
    }

    public override void OnExit(object arg)
    {
        tileClickDelegate = null;
    }
}

public class TileUpBackStateBeh : AbsTileStateBeh
{
    public override void OnEnter(object arg)
    {
        // Before the tile animates back up, it is unselected and a build tile also refreshes its
        // buffs.
        tileBeh.UnSelected();

        if (tileBeh is AbsBuildTileBeh)
        {
            ((AbsBuildTileBeh)tileBeh).UpdateBuff();
        }

        tileBeh.baseAnimComp.Play(AbsTileBeh.UpBackAnim);
        StartCoroutine(WaitForAnimationDone());
    }

    IEnumerator<object> WaitForAnimationDone()
    {
        // The coroutine checks once per frame and moves to the normal state once the base
        // animation has stopped playing.
        while (tileBeh.baseAnimComp.isPlaying)
        {
            yield return null;
        }

        tileBeh.tileStateMachine.TranslateState(tileBeh.tileStateMachine.normalState);
    }
}

public class TileStepOnStateBeh : AbsTileStateBeh
{
    public override void OnEnter(object arg)
    {
        // Plays the down-back animation, then returns to the normal state when it finishes, the
        // same way the up-back state does.
        tileBeh.baseAnimComp.Play(AbsTileBeh.DownBackAnim);
        StartCoroutine(WaitForAnimationDone());
    }

    IEnumerator<object> WaitForAnimationDone()
    {
        while (tileBeh.baseAnimComp.isPlaying)
        {
            yield return null;
        }

        tileBeh.tileStateMachine.TranslateState(tileBeh.tileStateMachine.normalState);
    }
}

public class TileUnInputableStateBeh : AbsTileStateBeh
{
    public override void OnEnter(object arg)
    {
        // The child sprite and text arrays are read when the state is entered, so anything added
        // to the tile afterwards keeps its color.
        foreach (tk2dSprite tmpSprite in tileBeh.ChildSpriteArr)
        {
            tmpSprite.color = Color.grey;
        }

        foreach (tk2dTextMesh tmpText in tileBeh.ChildTextArr)
        {
            tmpText.color = Color.grey;
        }
    }

    public override void OnClick(object arg)
    {
    }

    public override void OnExit(object arg)
    {
        // On exit, every child is reset to white instead of the color it had before.
        foreach (tk2dSprite tmpSprite in tileBeh.ChildSpriteArr)
        {
            tmpSprite.color = Color.white;
        }

        foreach (tk2dTextMesh tmpText in tileBeh.ChildTextArr)
        {
            tmpText.color = Color.white;
        }
    }
}

public class TileStateMachineBeh : MonoBehaviour
{
    public AbsTileBeh tileBeh;

    public TileNormalStateBeh normalState;

    public TileInputableStateBeh inputableState;

    public TileUnInputableStateBeh unInputableState;

    public TileUpBackStateBeh upBackState;

    /// <summary>
    /// This is null until Start moves the tile into the normal state.
    /// </summary>
    private AbsTileStateBeh curState = null;

    void Start()
    {
        TranslateState(normalState, null);
    }

    public void TranslateState(AbsTileStateBeh nextState, object arg = null)
    {
        // A request for the current state is ignored, so OnEnter does not run again and the
        // callback already stored by the inputable state is kept.
        if (nextState == null || nextState == curState)
        {
            return;
        }
        else
        {
            if (curState != null)
            {
                // OnExit always receives null; only OnEnter gets the caller's argument.
                curState.OnExit(null);
            }
            nextState.OnEnter(arg);
            curState = nextState;
        }
    }

    public void OnClick()
    {
        // The click is passed to whichever state is active, which decides what a click does.
        curState.OnClick(null);
    }
}
