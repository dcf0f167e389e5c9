/*
 * Turns directional input into a timed buffer of direction presses and matches that buffer against
 * the direction sequences of animation key entries. Each Update polls all eight directions from
 * the on-screen pad, the keyboard and two analog stick pairs, swapping left and right according to
 * the flag it is given. Only newly pressed directions go into keylist, through PressDown. A pause
 * longer than fInterval since the last accepted press empties the buffer on the next Update.
 * CheckCombo compares the buffer with a CAniKeyData entry, trying the sweep rules of
 * CheckDirectCombo before exact or windowed matching. Init must run before Update, because every
 * direction check reads the PlayerScript it stores.
 */
using System.Collections;
using Protocol;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Combo Key Cmd : Queue(Array) -> Icon show, Key Press
/// </summary>
[System.Serializable]
public class CComboDirectKey
{
    /// <summary>
    /// Count of valid entries at the front of keylist; slots at or past it hold stale presses.
    /// Update sets it to 0 once the buffer times out, and Reset and Clear do the same.
    /// </summary>
    public int nOffset;
    /// <summary>
    /// Seconds allowed between accepted presses before Update drops the buffer; with 0.5, a press
    /// at 1.0 s followed by nothing until after 1.5 s starts a new sequence.
    /// </summary>
    public float fInterval = 0.5f;		// Until Combo Key Work
    /// <summary>
    /// Time.time of the last press PressDown stored; presses dropped because the buffer is full do
    /// not refresh it.
    /// </summary>
    private float tmLastInputTime;		// last ComboKey press time
    

    /// <summary>
    /// Supplies bControl; every direction check returns false while it is off.
    /// </summary>
    private PlayerScript script;
    /// <summary>
    /// On-screen pad found by tag in Init; it stays null when no such object exists, and each check
    /// then skips it.
    /// </summary>
    private DirectButton scrJoypad;

    /// <summary>
    /// Capacity of keylist; CheckCombo also caps the table sequence length to it.
    /// </summary>
    private int nMaxCnt = (int)AniKeyDefine.KEY_MAX;
    /// <summary>
    /// Presses in arrival order, oldest at index 0; only the first nOffset entries count.
    /// </summary>
    public  enDirectKey[] keylist = new enDirectKey[(int)AniKeyDefine.KEY_MAX];       // Qeque (Ptress order), queue is stack ---> cheek

    /// <summary>
    /// Held state of each direction from the latest Update_Button, indexed by enDirectKey.
    /// </summary>
    private bool[] bButton = new bool[(int)enDirectKey.MAX];     // current
    /// <summary>
    /// Held state from the previous Update, so a direction held over several frames is recorded
    /// once, on the frame it goes down.
    /// </summary>
    private bool[] bBuffer = new bool[(int)enDirectKey.MAX];
    /// <summary>
    /// Rank of each direction going round from left through down and right to up and leftup (0 to
    /// 7); CheckDirectCombo reads rising or falling ranks as sweeps, such as down, rightdown, right
    /// (2, 3, 4).
    /// </summary>
    private int[] nDirectSorted = new int[(int)enDirectKey.MAX];

    /// <summary>
    /// When false, the right and left direction checks read each other's inputs, diagonals
    /// included; up and down are never swapped.
    /// </summary>
    private bool m_bPosLeft;

    public CComboDirectKey()
    {
    }

    public void Init(PlayerScript sc)
    {
        // Clear runs first so held and edge state from an earlier use cannot register as a press.
        Clear();

        script = sc;

        GameObject go;
        // FindWithTag returns null when no object carries the tag, leaving scrJoypad null.
        go = GameObject.FindWithTag("PadDirect");
        if (go != null)
        {
            scrJoypad = go.GetComponent<DirectButton>();
        }

        // The ranks must stay distinct and ordered around the circle, since the strict comparisons
        // in CheckDirectCombo treat equal ranks as a broken sweep.
        nDirectSorted[(int)enDirectKey.left] = 0;
        nDirectSorted[(int)enDirectKey.leftdown] = 1;
        nDirectSorted[(int)enDirectKey.down] = 2;
        nDirectSorted[(int)enDirectKey.rightdown] = 3;
        nDirectSorted[(int)enDirectKey.right] = 4;
        nDirectSorted[(int)enDirectKey.rightup] = 5;
        nDirectSorted[(int)enDirectKey.up] = 6;
        nDirectSorted[(int)enDirectKey.leftup] = 7;

    }

    public void Clear()
    {
        // Forgets both held and previous-frame state, so a direction still held afterwards counts
        // as a fresh press on the next Update.
        for (int i = 0; i < (int)enDirectKey.MAX; i++)
        {
            this.bButton[i] = false;
            this.bBuffer[i] = false;
        }

        Reset();
    }

    /// <summary>
    /// Reports held state as of the last Update_Button, not a fresh read of the input.
    /// </summary>
    public bool GetButton(enDirectKey key)
    {
        return bButton[(int)key];
    }

    /// <summary>
    /// Only empties the buffer; held and edge state stay, so a direction being held is not recorded
    /// again until it is released.
    /// </summary>
    public void Reset()
    {
        nOffset = 0;
    }

    /// <summary>
    /// Call once per frame. The timeout check comes before polling, so a press this frame starts a
    /// new sequence instead of extending an expired one.
    /// </summary>
    public void Update(bool bLeft)
    {
        m_bPosLeft = bLeft;
        // Measured from the last accepted press, not the last Update, so holding a direction
        // without new presses still lets the buffer expire.
        if (Time.time - tmLastInputTime > fInterval)
        {
            nOffset = 0;
        }

        Update_Button();

        // Rising-edge detection: a direction reaches PressDown only on the frame bButton turns
        // true while bBuffer is still false.
        for (int i = 0; i < (int)enDirectKey.MAX; i++)
        {
            if (false == bButton[i])    // no key press
            {
                // Clearing on release lets the next press of the same direction count again.
                bBuffer[i] = false;
                continue;
            }

            if (bBuffer[i])     // already pressed
            {
                continue;
            }

            // first key press
            bBuffer[i] = true;

            // Directions are visited in enDirectKey order, so two directions going down on the
            // same frame are appended in that order.
            PressDown((enDirectKey)i);
        }
    }

    /// <summary>
    /// Several checks read m_bPosLeft, so Update must set it before calling this.
    /// </summary>
    public void Update_Button()
    {
        this.bButton[(int)enDirectKey.up] = IsPushUp();
        this.bButton[(int)enDirectKey.down] = IsPushDown();
        this.bButton[(int)enDirectKey.right] = IsPushRight();
        this.bButton[(int)enDirectKey.rightup] = IsPushRightUp();
        this.bButton[(int)enDirectKey.rightdown] = IsPushRightDown();
        this.bButton[(int)enDirectKey.left] = IsPushLeft();
        this.bButton[(int)enDirectKey.leftup] = IsPushLeftUp();
        this.bButton[(int)enDirectKey.leftdown] = IsPushLeftDown();
    }

    /// <summary>
    /// Appends one press; once nOffset reaches nMaxCnt, further presses are dropped until the
    /// buffer times out or is reset.
    /// </summary>
    public void PressDown(enDirectKey key)
    {
        if (nOffset >= nMaxCnt)
        {
            return;
        }

        tmLastInputTime = Time.time;
        keylist[nOffset++] = key;
    }


    /// <summary>
    /// Returns true when the buffer satisfies the entry's direction sequence. A table sequence
    /// longer than the buffer fails at once. An empty one matches any buffer, because the matching
    /// loops then never find a mismatch.
    /// </summary>
    public bool CheckCombo(CAniKeyData keydata)     // check Player Current Combo Key with TableKey
    {
        // Only the first nMaxCnt table directions are compared.
        int cnt = Mathf.Min(keydata.tagDirectButton.Length, nMaxCnt);
        if (cnt > nOffset)	// player Combo < KeyData Combo
        {
            return false;
        }

        if (cnt < nOffset)	// player Combo > KeyData Combo
        {
            // Sweep rules are tried before positional matching, so a fitting sweep wins even when
            // the exact keys differ.
            if( CheckDirectCombo(keydata) == true )
            {
                return true;
            }
            
            // if(Player Current Combo Key > KeyData Combo) 
            // MAX = 4
            int check = nOffset - cnt; // 2 = 4-2
            bool match = false;
            // The table sequence may sit anywhere in the buffer as a contiguous run: with nOffset
            // 4 and cnt 2, check is 2, and windows starting at 0, 1 and 2 cover buffer slots 0-1,
            // 1-2 and 2-3.
            for (int i = 0; i <= check; i++)
            {
                bool bcheck = true;
                for (int j = 0; j < cnt; j++)	// player Current Combo Key == KeyData Combo
                {
                    if (keydata.tagDirectButton[j] != keylist[j + i])
                    {
                        bcheck = false;
                        break;
                    }

                }

                if (bcheck)
                {
                    match = true;
                    break;
                }
            }

            if (!match)
            {
                return false;
            }
        }
        else	// cnt == nOffset => 2 == 2
        {
            if( CheckDirectCombo(keydata) == true )
            {
                return true;
            }
            
            // With equal lengths the buffer must match the table slot for slot.
            for (int i = 0; i < cnt; i++)	// player Combo != KeyData Combo
            {
                if (keydata.tagDirectButton[i] != keylist[i])
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Recognises sweeps through neighbouring directions, only for entries of exactly KEY_COMBOMAX
    /// directions and only with at least two buffered presses. Down then rightup, and down then
    /// leftup, have their own rule: the buffer starts with down and ends with the second direction,
    /// with anything between. Other entries qualify only if no direction ranks above right. The
    /// ranks at KEY_FIRST and KEY_SECOND then pick a rising or falling sweep, and equal ranks
    /// return false so CheckCombo falls back to positional matching.
    /// </summary>
    private bool CheckDirectCombo(CAniKeyData keydata)
    {
        if( keydata.tagDirectButton.Length != (int)AniKeyDefine.KEY_COMBOMAX )
        {
            return false;
        }

        // keylist[nOffset-1] below needs nOffset of at least 1; requiring 2 also keeps a single
        // press from counting as a sweep.
        if( nOffset < 2 )
        {
            return false;
        }
        
        if( keydata.tagDirectButton[(int)AniKeyDefine.KEY_FIRST] == enDirectKey.down && 
            keydata.tagDirectButton[(int)AniKeyDefine.KEY_SECOND] == enDirectKey.rightup )
        {
            // Example: a buffer of down, rightdown, right, rightup matches the down, rightup
            // entry.
            if( keylist[(int)AniKeyDefine.KEY_FIRST] == enDirectKey.down && keylist[nOffset-1] == enDirectKey.rightup )
            {
                return true;
            }
        }
        else if( keydata.tagDirectButton[(int)AniKeyDefine.KEY_FIRST] == enDirectKey.down && 
                 keydata.tagDirectButton[(int)AniKeyDefine.KEY_SECOND] == enDirectKey.leftup )
        {
            if( keylist[(int)AniKeyDefine.KEY_FIRST] == enDirectKey.down && keylist[nOffset-1] == enDirectKey.leftup )
            {
                return true;
            }
        }

        // rightup, up and leftup rank 5 to 7, so an entry holding any of them that the two rules
        // above did not match fails here.
        for (int i = 0; i < (int)AniKeyDefine.KEY_COMBOMAX; i++)
        {
            if( nDirectSorted[(int)keydata.tagDirectButton[i]] > nDirectSorted[(int)enDirectKey.right] )    // Input Direction is right-up, up or left-up
            {
                return false;
            }
        }

        // Rising sweep, for example a table entry of down, right (ranks 2 to 4).
        if( nDirectSorted[(int)keydata.tagDirectButton[(int)AniKeyDefine.KEY_FIRST]] < nDirectSorted[(int)keydata.tagDirectButton[(int)AniKeyDefine.KEY_SECOND]] )
        {
            // The buffer must end on right or rightdown.
            if( keylist[nOffset-1] != enDirectKey.right && keylist[nOffset-1] != enDirectKey.rightdown )
            {
                return false;
            }

            // A rising sweep may not start at left, the lowest rank.
            if( keylist[(int)AniKeyDefine.KEY_FIRST] == enDirectKey.left )
            {
                return false;
            }
            
            // Each press must rank strictly above the one before it: down, rightdown, right (2, 3,
            // 4) passes, while down, down, right fails on the repeated 2.
            for (int i = 1; i < nOffset; i++)
            {
                if( nDirectSorted[(int)keylist[(i-1)]] >= nDirectSorted[(int)keylist[i]] )
                {
                    return false;
                }
            }
            
            return true;
        }
        else if( nDirectSorted[(int)keydata.tagDirectButton[(int)AniKeyDefine.KEY_FIRST]] > nDirectSorted[(int)keydata.tagDirectButton[(int)AniKeyDefine.KEY_SECOND]] )   
        {
            // The buffer must end on left or leftdown and may not start with right; after that,
            // ranks must strictly fall.
            if( keylist[nOffset-1] != enDirectKey.left && keylist[nOffset-1] != enDirectKey.leftdown )
            {
                return false;
            }

            if( keylist[(int)AniKeyDefine.KEY_FIRST] == enDirectKey.right )
            {
                return false;
            }
                
            for (int i = 1; i < nOffset; i++)
            {
                if( nDirectSorted[(int)keylist[(i-1)]] <= nDirectSorted[(int)keylist[i]] )
                {
                    return false;
                }
            }
            
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Up does not depend on m_bPosLeft. Sources are tried in order: on-screen pad, W key, then the
    /// first and the second stick axis pairs.
    /// </summary>
    private bool IsPushUp()
    {
        // Without control no direction reports pressed, so Update treats each one as released; a
        // direction held through the lockout registers once control returns.
        if (!script.bControl)
        {
            return false;
        }

        // scrJoypad is checked for null. Init assigns it only when an object tagged
        // PadDirect exists.
        if( scrJoypad != null && scrJoypad.GetSelectedArrow() == enDirect.F )
            return true;
        else if( Input.GetKey(KeyCode.W) )
            return true;
        
        // axis 
        if( Input.GetAxisRaw("Y axis") > 0.3f && Mathf.Abs(Input.GetAxisRaw("X axis")) <= 0.3f )
            return true;
        else if( Input.GetAxisRaw("6th axis") > 0.3f && Mathf.Abs(Input.GetAxisRaw("5th axis")) <= 0.3f )
            return true;
        else
            return false;
    }

    /// <summary>
    /// The stick counts as down when the vertical value is below -0.3 and the horizontal one lies
    /// within ±0.3 inclusive, so exactly 0.3 on the other axis still counts as centred.
    /// </summary>
    private bool IsPushDown()
    {
        if (!script.bControl)
        {
            return false;
        }

        if( scrJoypad != null && scrJoypad.GetSelectedArrow() == enDirect.B )
            return true;
        else if( Input.GetKey(KeyCode.S) )
            return true;
        
        // axis 
        if( Input.GetAxisRaw("Y axis") < -0.3f && Mathf.Abs(Input.GetAxisRaw("X axis")) <= 0.3f )
            return true;
        else if( Input.GetAxisRaw("6th axis") < -0.3f && Mathf.Abs(Input.GetAxisRaw("5th axis")) <= 0.3f )
            return true;
        else
            return false;
    }

    /// <summary>
    /// With m_bPosLeft true this reads the pad R arrow, the D key or a stick at negative X. With it
    /// false it reads the L arrow, the A key or positive X, the same inputs IsPushLeft reads in the
    /// other state.
    /// </summary>
    private bool IsPushRight()
    {
        if (m_bPosLeft)
        {
            if (!script.bControl)
            {
                return false;
            }

            if( scrJoypad != null && scrJoypad.GetSelectedArrow() == enDirect.R )
                return true;
            else if( Input.GetKey(KeyCode.D) )
                return true;
            
            // axis 
            if( Input.GetAxisRaw("X axis") < -0.3f && Mathf.Abs(Input.GetAxisRaw("Y axis")) <= 0.3f )
                return true;
            else if( Input.GetAxisRaw("5th axis") < -0.3f && Mathf.Abs(Input.GetAxisRaw("6th axis")) <= 0.3f )
                return true;
            else
                return false;
        }
        else
        {
            if (!script.bControl)
            {
                return false;
            }

            if( scrJoypad != null && scrJoypad.GetSelectedArrow() == enDirect.L )
                return true;
            else if( Input.GetKey(KeyCode.A) )
                return true;
            
            // axis 
            if( Input.GetAxisRaw("X axis") > 0.3f && Mathf.Abs(Input.GetAxisRaw("Y axis")) <= 0.3f )
                return true;
            else if( Input.GetAxisRaw("5th axis") > 0.3f && Mathf.Abs(Input.GetAxisRaw("6th axis")) <= 0.3f )
                return true;
            else
                return false;
        }

    }

    /// <summary>
    /// Diagonals need both axes past 0.3 in magnitude. With m_bPosLeft true this needs positive Y
    /// with negative X, plus the E key or TR arrow; otherwise positive Y with positive X, plus Q or
    /// TL.
    /// </summary>
    private bool IsPushRightUp()
    {
        if (m_bPosLeft)
        {
            if (!script.bControl)
            {
                return false;
            }

            if( scrJoypad != null && scrJoypad.GetSelectedArrow() == enDirect.TR )
                return true;
            else if( Input.GetKey(KeyCode.E) )
                return true;
            
            // axis 
            if( Input.GetAxisRaw("Y axis") > 0.3f && Input.GetAxisRaw("X axis") < -0.3f )
                return true;
            else if( Input.GetAxisRaw("6th axis") > 0.3f && Input.GetAxisRaw("5th axis") < -0.3f )
                return true;
            else
                return false;
        }
        else
        {
            if (!script.bControl)
            {
                return false;
            }

            if( scrJoypad != null && scrJoypad.GetSelectedArrow() == enDirect.TL )
                return true;
            else if( Input.GetKey(KeyCode.Q) )
                return true;
            
            // axis 
            if( Input.GetAxisRaw("Y axis") > 0.3f && Input.GetAxisRaw("X axis") > 0.3f )
                return true;
            else if( Input.GetAxisRaw("6th axis") > 0.3f && Input.GetAxisRaw("5th axis") > 0.3f )
                return true;
            else
                return false;
        }
    }

    /// <summary>
    /// Same pattern as IsPushRightUp with negative Y: C key and BR arrow with negative X when
    /// m_bPosLeft is true, Z and BL with positive X otherwise.
    /// </summary>
    private bool IsPushRightDown()
    {
        if (m_bPosLeft)
        {
            if (!script.bControl)
            {
                return false;
            }

            if( scrJoypad != null && scrJoypad.GetSelectedArrow() == enDirect.BR )
                return true;
            else if( Input.GetKey(KeyCode.C) )
                return true;
            
            // axis 
            if( Input.GetAxisRaw("Y axis") < -0.3f && Input.GetAxisRaw("X axis") < -0.3f )
                return true;
            else if( Input.GetAxisRaw("6th axis") < -0.3f && Input.GetAxisRaw("5th axis") < -0.3f )
                return true;
            else
                return false;
        }
        else
        {
            if (!script.bControl)
            {
                return false;
            }

            if( scrJoypad != null && scrJoypad.GetSelectedArrow() == enDirect.BL )
                return true;
            else if( Input.GetKey(KeyCode.Z) )
                return true;
            
            // axis 
            if( Input.GetAxisRaw("Y axis") < -0.3f && Input.GetAxisRaw("X axis") > 0.3f )
                return true;
            else if( Input.GetAxisRaw("6th axis") < -0.3f && Input.GetAxisRaw("5th axis") > 0.3f )
                return true;
            else
                return false;
        }
    }

    /// <summary>
    /// Reads the inputs IsPushRight reads in the opposite m_bPosLeft state, so the two never read
    /// the same source in one state.
    /// </summary>
    private bool IsPushLeft()
    {
        if (m_bPosLeft)
        {
            if (!script.bControl)
            {
                return false;
            }

            if( scrJoypad != null && scrJoypad.GetSelectedArrow() == enDirect.L )
                return true;
            else if( Input.GetKey(KeyCode.A) )
                return true;
            
            // axis 
            if( Input.GetAxisRaw("X axis") > 0.3f && Mathf.Abs(Input.GetAxisRaw("Y axis")) <= 0.3f )
                return true;
            else if( Input.GetAxisRaw("5th axis") > 0.3f && Mathf.Abs(Input.GetAxisRaw("6th axis")) <= 0.3f )
                return true;
            else
                return false;
        }
        else
        {
            if (!script.bControl)
            {
                return false;
            }

            if( scrJoypad != null && scrJoypad.GetSelectedArrow() == enDirect.R )
                return true;
            else if( Input.GetKey(KeyCode.D) )
                return true;
            
            // axis 
            if( Input.GetAxisRaw("X axis") < -0.3f && Mathf.Abs(Input.GetAxisRaw("Y axis")) <= 0.3f )
                return true;
            else if( Input.GetAxisRaw("5th axis") < -0.3f && Mathf.Abs(Input.GetAxisRaw("6th axis")) <= 0.3f )
                return true;
            else
                return false;
        }

    }

    /// <summary>
    /// Counterpart of IsPushRightUp: TL, Q and positive X when m_bPosLeft is true; TR, E and
    /// negative X otherwise.
    /// </summary>
    private bool IsPushLeftUp()
    {
        if (m_bPosLeft)
        {
            if (!script.bControl)
            {
                return false;
            }

            if (scrJoypad != null && scrJoypad.GetSelectedArrow() == enDirect.TL)
                return true;
            else if (Input.GetKey(KeyCode.Q))
                return true;

            // axis 
            if (Input.GetAxisRaw("Y axis") > 0.3f && Input.GetAxisRaw("X axis") > 0.3f)
                return true;
            else if (Input.GetAxisRaw("6th axis") > 0.3f && Input.GetAxisRaw("5th axis") > 0.3f)
                return true;
            else
                return false;
        }
        else
        {
            if (!script.bControl)
            {
                return false;
            }

            if (scrJoypad != null && scrJoypad.GetSelectedArrow() == enDirect.TR)
                return true;
            else if (Input.GetKey(KeyCode.E))
                return true;

            // axis 
            if (Input.GetAxisRaw("Y axis") > 0.3f && Input.GetAxisRaw("X axis") < -0.3f)
                return true;
            else if (Input.GetAxisRaw("6th axis") > 0.3f && Input.GetAxisRaw("5th axis") < -0.3f)
                return true;
            else
                return false;
        }


    }

    /// <summary>
    /// Counterpart of IsPushRightDown: BL, Z and positive X when m_bPosLeft is true; BR, C and
    /// negative X otherwise.
    /// </summary>
    private bool IsPushLeftDown()
    {
        if (m_bPosLeft)
        {
            if (!script.bControl)
            {
                return false;
            }

            if (scrJoypad != null && scrJoypad.GetSelectedArrow() == enDirect.BL)
                return true;
            else if (Input.GetKey(KeyCode.Z))
                return true;
            
            // axis
            if( Input.GetAxisRaw("Y axis") < -0.3f && Input.GetAxisRaw("X axis") > 0.3f ) 
                return true;
            else if( Input.GetAxisRaw("6th axis") < -0.3f && Input.GetAxisRaw("5th axis") > 0.3f )
                return true;
            else
                return false;

        }
        else
        {
            if (!script.bControl)
            {
                return false;
            }

            if (scrJoypad != null && scrJoypad.GetSelectedArrow() == enDirect.BR)
                return true;
            else if (Input.GetKey(KeyCode.C))
                return true;
                
            // axis
            if( Input.GetAxisRaw("Y axis") < -0.3f && Input.GetAxisRaw("X axis") < -0.3f ) 
                return true;
            else if( Input.GetAxisRaw("6th axis") < -0.3f && Input.GetAxisRaw("5th axis") < -0.3f )
                return true;
            else
                return false;

        }
    }

    /// <summary>
    /// Replaces the buffer with a doubled direction while joystick button 3, 6 or 7 is held: down
    /// twice, or left or right twice, with buttons 6 and 7 trading places by m_bPosLeft. Entries go
    /// straight into keylist rather than through PressDown.
    /// </summary>
    void PushJoystickCombo()
    {
        if( script.bControl )
        {
            // Buttons are checked in the order 3, 6, 7, so only the first one held takes effect.
            if (Input.GetButton("joystick button 3"))
            {
                Reset();
                keylist[nOffset++] = enDirectKey.down;
                keylist[nOffset++] = enDirectKey.down;
            }
            else if (Input.GetButton("joystick button 6"))
            {
                Reset();
                if (m_bPosLeft)
                {
                    keylist[nOffset++] = enDirectKey.left;
                    keylist[nOffset++] = enDirectKey.left;
                }
                else
                {
                    keylist[nOffset++] = enDirectKey.right;
                    keylist[nOffset++] = enDirectKey.right;
                }
            }
            else if (Input.GetButton("joystick button 7"))
            {
                Reset();
                if ( m_bPosLeft )
                {
                    keylist[nOffset++] = enDirectKey.right;
                    keylist[nOffset++] = enDirectKey.right;
                }
                else
                {
                    keylist[nOffset++] = enDirectKey.left;
                    keylist[nOffset++] = enDirectKey.left;
                }
            }
        }
    }
}
