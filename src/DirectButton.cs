using UnityEngine;

public class DirectButton : MonoBehaviour
{
    public float fButtonMaxArea = 400.0f;		// 버튼 원의 가장 바깥에 있는 지점
    public float fButtonMinArea = 50.0f;		// 버튼 원의 가장 가운데 있는 지점
    public float fBallMoveArea = 60.0f;         // 버튼의 범위를 조절해 주는 변수
    public string[] ButtonArrows = new string[9];               // 버튼이 가르키는 방향 테스트용 Image

    public int nDragAreaMax = 50;  // 버튼 외각 안의 드래그 영역을 결정하는 값(단위:픽셀)
    public int nDragAreaMin = 5;  // 버튼 내각 밖의 드래그 영역을 결정하는 값(단위:픽셀)    

    public Transform Prefab_JoypadBall;
    public Camera m_UICamera;   // 방향 버튼용 카메라    
	
    private int	nSelectedFinger;
    private int nSelectedFingerId;
    
    private enDirect tagSelectedArrow = enDirect.MAX;
    
    private Vector3	ScrStartPos;
    private UISprite m_SpriteImgae;
    private float m_fHeight;

    #region INIT
    void Start()
    {
        m_SpriteImgae = this.GetComponentInChildren<UISprite>();
        m_SpriteImgae.spriteName = ButtonArrows[8];		// 처음 디폴트는 8번(위치하지 않은 방향) 이미지로 시작한다.

        tagSelectedArrow = enDirect.MAX;		// 위치하지 않은 방향으로 초기화
        // Scales the pixel radii against a 640-pixel-high reference screen, e.g. a 1280-pixel-high
        // camera doubles 400 to 800.
        m_fHeight = m_UICamera.pixelHeight / 640.0f;
        fButtonMaxArea = fButtonMaxArea * m_fHeight;     // 바깥지점(다이아몬트 자석의 끝쪽)
        fButtonMinArea = fButtonMinArea * m_fHeight;     // 안쪽 지점(다이아몬드 자석의 중간쯤)
        
        ScrStartPos = m_UICamera.WorldToScreenPoint(transform.position);       // 월드 --> 스크린 으로 변환한 값
    }
    #endregion
    #region [Update script]
    // 업데이트는 24/7 Update   
    void Update()
    {
        ScrStartPos = m_UICamera.WorldToScreenPoint(transform.position);       // 방향전환을 위해 클래스마다 가지고 있는 Update에서 월드 --> 스크린 으로 변환한 값으로 변경
    }
    #endregion
    public bool IsSelected()
    {        
        return (tagSelectedArrow != enDirect.MAX);
    }

    public enDirect GetSelectedArrow()
    {
        return tagSelectedArrow;
    }

    public int GetTouchedFinger()
    {
        return nSelectedFinger;
    }


    public bool _CheckButton(Vector3 pos)
    {
        // A touch counts only inside the ring between fButtonMinArea and fButtonMaxArea, so the
        // center dead zone gives no direction.
        float dist = Vector3.Distance(ScrStartPos, pos); // 버튼의 원점(ScrStartPos)과 terget의 거리를 구한다.

        // if 버튼의 원점(Fixed)에서 생성된 원 사이에 들어온 경우
        if( dist > fButtonMinArea && dist < fButtonMaxArea )
        {            
            enDirect wInput = _GetDirect(pos);
            // if Target의 각도를 구하여 가리키는 방향이 있는 경우
            if (wInput != enDirect.MAX)
            {                
                _ChangeDirect(wInput);
                
                SetBollImagePos(pos);
                
                return true;
            }
        }
        
        return false;
    }
       
    public void _CheckAngle(Vector3 pos)
    {
        float dist = Vector3.Distance(ScrStartPos, pos);

        // if 드래그 영역 안쪽에 있으면
        if (dist > this.nDragAreaMax || dist < this.nDragAreaMin)
        {
            _ChangeDirect(enDirect.MAX);
        }
        else
        {
            enDirect wInput = _GetDirect(pos);

            if (wInput != tagSelectedArrow)
            {
                _ChangeDirect(wInput);
            }
        }
    }

    private void _ChangeDirect(enDirect dir)
    {
        // if 방향이 전과 방향이 같을 경우 함수를 나간다.
        if (dir == tagSelectedArrow) return;

        // if " 있는 방향 " 정보가 아닌 경우
        if (dir == enDirect.MAX)
        {
            // 위치하지 않은 방향으로 초기화
            tagSelectedArrow = enDirect.MAX;
        }
        else                    // else 있는 방향 정보 인 경우
        {
            tagSelectedArrow = dir;		// 대입
        }       

        // 이미지 변경 
        m_SpriteImgae.spriteName = ButtonArrows[(int)tagSelectedArrow];
    }
    
    private enDirect _GetDirect(Vector3 tar)
    {
        int nDirectPart = 8;

        float fAngle = _GetAngle(tar);

		// Eight sectors of 45 degrees; each is widened by 1 degree on both sides, so neighbouring
		// sectors overlap and the lower index wins at a boundary.
		int nDirPart360 = 360 / nDirectPart;

		for( int i = 0; i < nDirectPart; ++i ) {

			float angle = nDirPart360 * i ;			
			float min = angle - nDirPart360/2 - 1.0f;
			float max = angle + nDirPart360/2 + 1.0f;

			// Sector 0 straddles 0 degrees, covering -23.5 to 23.5, so angles above 180 are mapped
			// to negative before comparing, e.g. 350 becomes -10.
			if( min <= 0.0f ) {

				float checkangle = fAngle;

				if( fAngle > 180.0f ) {
					checkangle = fAngle - 360.0f;
				}

				if( checkangle >= min && checkangle <= max ) {
					return (enDirect)i;
				}
			} else {
				
				if( fAngle >= min && fAngle <= max ) {
					return (enDirect)i;
				}
			}
		}

		return enDirect.MAX;
        
    }    

    /// <summary>  // 어느 위치에 방향버튼이 떨어졌는지 확인하는 함수
    /// The Angle Between straight up and where the finger is 
    /// </summary>
    private float _GetAngle( Vector3 tar)
    {
        Vector3 ptUp = ScrStartPos;
        ptUp.y += 1;

        // Vector3.Angle returns only 0 to 180, so touches left of center are mapped to 360 minus
        // the angle to get a full clockwise 0 to 360.
        return Mathf.Abs(Vector3.Angle(ScrStartPos - ptUp, ScrStartPos - tar) - ( tar.x < ScrStartPos.x ? 360 : 0 ));
	}
	   
    void OnPress(bool isPressed)
    {
        if (isPressed)
        {            
            for(int i=0; i<Input.touchCount; i++)
            {
                if (_CheckButton(Input.GetTouch(i).position))
                {
                    // Stores the touch index and the fingerId; OnDrag finds the index again by
                    // fingerId, since touch order can change.
                    nSelectedFinger = i;
                    nSelectedFingerId = Input.GetTouch(i).fingerId;
                    break;
                }
            }           
        }
        else
        {
            _ChangeDirect(enDirect.MAX);
            Prefab_JoypadBall.localPosition = Vector3.zero; // 텍스처 위치 초기화          
        }
    }
    
    private bool _FindSelectedTouch()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).fingerId == nSelectedFingerId)
            {
                nSelectedFinger = i;
                return true;
            }
        }
        return false;
    }

    void OnDrag(Vector2 delta)
    {
        if (_FindSelectedTouch())
        {
            if (Input.GetTouch(nSelectedFinger).phase == TouchPhase.Moved)
            {
                if (!_CheckButton(Input.GetTouch(nSelectedFinger).position))
                {
                    _ChangeDirect(enDirect.MAX);
                    Prefab_JoypadBall.localPosition = Vector3.zero;
                }
            }
        }
    }
    
    void SetBollImagePos(Vector3 vPos)
    {
        //이미지 캐릭터의 위치변경
        vPos = ScrStartPos - vPos;
        vPos.z = 0.0f;

        // The ball is pushed a fixed fBallMoveArea toward the touch, whatever the touch distance.
        Prefab_JoypadBall.localPosition = vPos.normalized * fBallMoveArea * -1.0f;

    }
}
