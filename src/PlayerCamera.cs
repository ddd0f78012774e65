/*
 * Produces a brief camera jolt on two channels, LR and UD. CameraShakeLR or CameraShakeUD raises a
 * channel's flag and, when that channel is idle, picks which way it goes first. FixedUpdate then
 * steps the channel through a six-tick cycle: it moves the transform out, moves it back by the
 * same amount, waits, and clears the channel. All state is static, so every PlayerCamera instance
 * shares one shake. Calls made during a channel's rest phase enlarge that channel's next step by
 * 0.01.
 */
using UnityEngine;

public class PlayerCamera : MonoBehaviour

{
    /// <summary>
    /// Each channel has four values. Direction is 0 when idle, and 1 or 2 picks which way the first
    /// two steps go. Shaking is 1 while a cycle runs. Phase 0 moves out, 1 moves back and 2 rests.
    /// Ticks counts 1 to 6 through the cycle and returns to 0 at its end.
    /// </summary>
    static int directionLR,shakingLR,phaseLR,ticksLR,directionUD,shakingUD,phaseUD,ticksUD;


    /// <summary>
    /// Distance moved per tick. It starts at 0.02 and is reset to 0.02 on tick 4 of each cycle.
    /// </summary>
    static float stepLR,stepUD;
    // Start is called before the first frame update
    void Start()
    {
        // Direction is not reset here; it relies on its static default of 0 or on a finished cycle
        // having cleared it.
        shakingLR = 0; phaseLR = 0;ticksLR = 0;stepLR = 0.02f;
        shakingUD = 0; phaseUD = 0; ticksUD = 0; stepUD = 0.02f;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Six-tick cycle: two steps out, two back and two at rest, then shakingLR and directionLR clear. At 0.02
        // that is 0.04 out and 0.04 back, so the camera ends where it started.
        if (shakingLR == 1)//左右移动
        {
            if (directionLR == 1)
            {
                if (phaseLR == 0)
                {
                    ticksLR++;
                    // Translate with no Space argument moves along the object's local axes.
                    transform.Translate(Vector3.right * stepLR);
                    if (ticksLR == 2) { phaseLR = 1; }
                }
                else if (phaseLR == 1)
                {
                    ticksLR++;
                    transform.Translate(Vector3.left * stepLR);
                    // The reset comes after the last return step, so a cycle's outward and return
                    // moves use the same step and cancel out.
                    if (ticksLR == 4) { phaseLR = 2;stepLR = 0.02f; }
                }
                else if (phaseLR == 2)
                {
                    ticksLR++;
                    if (ticksLR == 6) { phaseLR = 0; ticksLR = 0; shakingLR = 0;directionLR = 0;}
                }
            }
            else if(directionLR == 2)
            {
                if (phaseLR == 0)
                {
                    ticksLR++;
                    transform.Translate(Vector3.left * stepLR);
                    if (ticksLR == 2) { phaseLR = 1; }
                }
                else if (phaseLR == 1)
                {
                    ticksLR++;
                    transform.Translate(Vector3.right * stepLR);
                    if (ticksLR == 4) { phaseLR = 2; stepLR = 0.02f; }
                }
                else if (phaseLR == 2)
                {
                    ticksLR++;
                    if (ticksLR == 6) { phaseLR = 0; ticksLR = 0; shakingLR = 0; directionLR = 0; }
                }
            }
        }

        // The UD channel keeps its own phase, ticks and step, so it can move the transform in the
        // same tick as the LR channel.
        if (shakingUD == 1)//左右移动
        {
            if (directionUD == 1)
            {
                if (phaseUD == 0)
                {
                    ticksUD++;
                    transform.Translate(Vector3.right * stepUD);
                    if (ticksUD == 2) { phaseUD = 1; }
                }
                else if (phaseUD == 1)
                {
                    ticksUD++;
                    transform.Translate(Vector3.left * stepUD);
                    if (ticksUD == 4) { phaseUD = 2; stepUD = 0.02f; }
                }
                else if (phaseUD == 2)
                {
                    ticksUD++;
                    if (ticksUD == 6) { phaseUD = 0; ticksUD = 0; shakingUD = 0; directionUD = 0;}
                }
            }
            else if (directionUD == 2)
            {
                if (phaseUD == 0)
                {
                    ticksUD++;
                    transform.Translate(Vector3.left * stepUD);
                    if (ticksUD == 2) { phaseUD = 1; }
                }
                else if (phaseUD == 1)
                {
                    ticksUD++;
                    transform.Translate(Vector3.right * stepUD);
                    if (ticksUD == 4) { phaseUD = 2; stepUD = 0.02f; }
                }
                else if (phaseUD == 2)
                {
                    ticksUD++;
                    if (ticksUD == 6) { phaseUD = 0; ticksUD = 0; shakingUD = 0; directionUD = 0; }
                }
            }
        }

    }

    /// <summary>
    /// 物体左右抖动
    /// </summary>
    /// <param name="x">1向右抖动，2向左抖动</param>
    public void CameraShakeLR(int x)
    {
 
        shakingLR = 1;
        // A call during a running shake keeps the current direction. Any x other than 1 or 2
        // leaves directionLR at 0, so nothing moves.
        if(directionLR==0)
        {
            if (x == 1 || x == 2) { directionLR = x; }
        } 
        // Worked example: a call during the rest phase raises stepLR from 0.02 to 0.03. The
        // current cycle still ends at tick 6 without moving. The next shake then moves 0.03 out
        // twice and back twice, and tick 4 resets the step. Three such calls before the cycle ends
        // stack to 0.05.
        if (phaseLR == 2) { stepLR = stepLR + 0.01f; }
    }

    /// <summary>
    /// 物体上下抖动
    /// </summary>
    /// <param name="x">1向上抖动，2向下抖动</param>
    public void CameraShakeUD(int x)
    {
        shakingUD = 1;
        if (directionUD == 0)
        {
            if (x == 1 || x == 2) { directionUD = x; }
        }
        // Same rule as the LR channel: a call during the rest phase raises stepUD by 0.01 for the
        // next UD shake.
        if (phaseUD == 2) { stepUD = stepUD + 0.01f; }
    }

}
