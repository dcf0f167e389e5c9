/*
 * Tracks the three action buttons and answers whether an animation key entry's action requirement
 * is met. Update runs each frame: it clears the one-frame press flags and polls A, B and S from
 * keyboard, joystick and scene flags. SetButtonState records rising edges and keeps one tracked
 * held key with its start time. CheckKey reads that state to test down, up and press events.
 */
using UnityEngine;

public class CPressActionKey
{
    /// <summary>
    /// The single key whose hold is being timed; MAX means none.
    /// </summary>
    public enActionKey tagActKey = enActionKey.MAX;
    public float tmStartTime;

    private PlayerScript script;

    /// <summary>
    /// Held state per key from the previous poll, used to find the frame a key goes down.
    /// </summary>
    private bool[] bActionButtonInput = new bool[(int)enActionKey.MAX];
    /// <summary>
    /// True only on the frame a key goes down; Update clears it before polling.
    /// </summary>
    private bool[] bActionButton = new bool[(int)enActionKey.MAX];

    public CPressActionKey()
    {
    }

    public void Init(PlayerScript sc)
    {
        script = sc;
    }

    /// <summary>
    /// A repeat for the tracked key keeps the start time, so holding does not reset the timer; a
    /// different key takes over and restarts it.
    /// </summary>
    public void PressDown(enActionKey actkey)
    {
        if (tagActKey != actkey)
        {
            tagActKey = actkey;
            tmStartTime = Time.time;
        }
    }

    /// <summary>
    /// Releasing a key other than the tracked one leaves tracking unchanged.
    /// </summary>
    public void PressUp(enActionKey actkey)
    {
        if (tagActKey == actkey)
        {
            tagActKey = enActionKey.MAX;
            tmStartTime = 0;
        }

    }

    public bool IsPressOn()
    {
        return (tagActKey != enActionKey.MAX);
    }

    public enActionKey GetKey()
    {
        return tagActKey;
    }

    /// <summary>
    /// Seconds held; 0 when nothing is tracked, since PressUp zeroes the start time.
    /// </summary>
    public float GetTime()
    {
        if (tmStartTime <= 0) return 0f;
        return Time.time - tmStartTime;
    }

    /// <summary>
    /// Entries with no action button always pass. A down event needs the key to have gone down this
    /// frame. Up and press events count only when bWaitReserve is true: up requires the key not
    /// held, and press requires it tracked and held at least tmActionButtonPressTime, so 0.8 s held
    /// passes a 0.5 s requirement.
    /// </summary>
    public bool CheckKey(CAniKeyData keydata, bool bWaitReserve)
    {
        if (keydata.tagActionButton < enActionKey.MAX)
        {
            if( keydata.tagActionButtonEvent == enKeyEvent.down )
            {
                if( false == bActionButton[(int)keydata.tagActionButton] )
                {
                    return false;
                }
            }
            else// Press or up
            {
                if (false == bWaitReserve)      // reserve process
                {
                    return false;
                }

                if( keydata.tagActionButtonEvent == enKeyEvent.up )
                {
                    if (bActionButtonInput[(int)keydata.tagActionButton])
                    {
                        return false;
                    }
                }
                else if( keydata.tagActionButtonEvent == enKeyEvent.press )
                {
                    if (IsPressOn() == false)
                    {
                        return false;
                    }

                    if (GetKey() != keydata.tagActionButton)
                    {
                        return false;
                    }

                    if (GetTime() < keydata.tmActionButtonPressTime)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        return true;
    }


    public void Update()
    {
        for (int i = 0; i < (int)enActionKey.MAX; i++)
        {
            bActionButton[i] = false;
        }

        // Keys are polled in the order A, B, S. If A and B go down on the same frame, B's
        // PressDown comes last and B becomes the tracked key.
        if (IsPushA())
        {
            SetButtonState(enActionKey.A, true);
        }
        else
        {
            SetButtonState(enActionKey.A, false);
        }
        
        if (IsPushB())
        {
            SetButtonState(enActionKey.B, true);
        }
        else
        {
            SetButtonState(enActionKey.B, false);
        }
        
        if (IsPushS())
        {
            SetButtonState(enActionKey.S, true);
        }
        else
        {
            SetButtonState(enActionKey.S, false);
        }
    }
    
    public void SetButtonState(enActionKey Key, bool bState)
    {
        if (bState == true)
        {
            if (false == bActionButtonInput[(int)Key])
            {
                bActionButtonInput[(int)Key] = true;
                bActionButton[(int)Key] = true;
                PressDown(Key);
            }
            else if (IsPressOn() == false)
            {
                PressDown(Key);
            }
        }
        else
        {
            bActionButtonInput[(int)Key] = false;

            PressUp(Key);
        }
    }

    /// <summary>
    /// All sources are ignored while the player lacks control, which also releases the key in
    /// SetButtonState.
    /// </summary>
    private bool IsPushA()
    {
        if (!script.bControl)
        {
            return false;
        }

        if( Input.GetKey(KeyCode.J) )
        {
            return true;
        }

		if( Input.GetButton("joystick button 0"))
        {
            return true;
        }

		if( FightSceneMgr.instance.m_bAButton )
        {
            return true;
        }

        return false;
    }
    
    private bool IsPushB()
    {
        if (!script.bControl)
        {
            return false;
        }

        if (Input.GetKey(KeyCode.K))
        {
            return true;
        }

        if (Input.GetButton("joystick button 1"))
        {
            return true;
        }

		if( FightSceneMgr.instance.m_bBButton )
        {
            return true;
        }

        return false;
    }
    
    private bool IsPushS()
    {
        if (!script.bControl)
        {
            return false;
        }

        if (Input.GetKey(KeyCode.L) )
        {
            return true;
        }

		if( Input.GetButton("joystick button 4") )
        {
            return true;
        }

		if( FightSceneMgr.instance.m_bSButton )
        {
            return true;
        }

        return false;
    }
}
