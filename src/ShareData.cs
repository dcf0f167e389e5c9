using UnityEngine;

/// <summary>
/// One ranking row: position, player ID, total score and character index.
/// </summary>
public class Ranking_score
{
    public int Ranking;
    public string strID;
    public int TotalScore;
    public short ChIndex;
}

// 이게 플레이어가 쥬 게임데이터
public class MyInfo
{
    // 현재 스테이지 레벨
    public int m_iStageLevel;

    // 매칭되어있는 상대방 캐릭터 Key
    public uint m_EnemyKey;
    
    // 매칭 Info
    public Protocol.match_info m_MymatchInfo;
    public Protocol.match_info m_EnemyInfo;
    
    // User Info
    public Protocol.user_info m_Myinfo;
    public Protocol.current_match_info m_MatchInfo;
    private string strToken;

    // 스테이지 진행도
    public int m_StageCount;

    // 전체 득점
    public int m_iTotalScore;

    // 모든 스테이지 클리어 타임
    public int m_iTotalTime;

    // 배틀유저 이름
    public string m_BattleUserName;

    // 배틀 승패
    public bool m_bBattleWin;

    // Infinit Mode Recover
    public float m_fMyCurrHp;
    public float m_fMyCurrSp;
    public byte m_byLevel;
    public int m_iHpUseCount;
    public int m_iSpUseCount;
    public short m_iCurrCharacter;
    public float m_fDefense;
    public float m_fPower;
    public EquipItem_stat m_stat;

    // 버프 상태
    public float m_fPowerBuff;

    public long m_GuildDBKey;
    public string m_GuildName;
    public byte m_GuildMemberRank;

    // 보증서의 횟수
    public int m_iGameCount;

    // 장터 열림
    public bool m_bOpenBuySale;

    // 월정액 보유 여부
    public bool m_bMonthPay;

    // 이벤트 상품 할인
    public bool m_bEventProduct;

    // 이벤트 상품 아이템 타입
    public int m_iEventProductItem;

    public bool m_bRootingMy;
    public bool m_bRootingEnemy;

    public int m_iMaxDamageTargetRecv;
    public int m_iMaxDamageTargetMy;

    // 차징샷 방출 스킬 동기화
    public enAniCode m_eAniCodeRecv;

    // 미사일 폭우 갯수 동기화
    public int m_iMissileCountRecv;
    public int m_iMissileCountMy;

    // 저격수 발사체 동기화
    public enAniCode m_eRecvProjAni;
    public uint m_iRecvProjIndex;
    /// <summary>
    /// Defaults here are the state before any match or guild data arrives; fields are reset only by
    /// building a new instance.
    /// </summary>
    public MyInfo()
    {
        m_iStageLevel = 0;
        m_EnemyKey = 0;
        m_MymatchInfo = new Protocol.match_info();
        m_EnemyInfo = new Protocol.match_info();
        m_MatchInfo = new Protocol.current_match_info();
        m_StageCount = 0;
        m_iTotalScore = 0;
        m_iTotalTime = 0;           // 전체 게임 진행 시간
        m_iCurrCharacter = 0;
        m_Myinfo = new Protocol.user_info();
        m_BattleUserName = string.Empty;
        m_bBattleWin = false;
        m_fMyCurrHp = 0f;
        m_fMyCurrSp = 0f;
        // Level starts at 1, while HP and SP start at 0 until endless mode restores them.
        m_byLevel = 1;
        m_iHpUseCount = 0;
        m_iSpUseCount = 0;
        m_fDefense = 0f;
        m_fPower = 0f;
        m_fPowerBuff = 0f;
        // A guild key of -1 means the player belongs to no guild; name and member rank stay at
        // their empty defaults then.
        m_GuildDBKey = -1;
        m_GuildName = string.Empty;
        m_GuildMemberRank = 0;
        // The guarantee count starts at 5 rather than 0.
        m_iGameCount = 5;
        m_bOpenBuySale = false;
        m_bMonthPay = false;
        m_bEventProduct = false;
        // -1 means no event product item type is set.
        m_iEventProductItem = -1;
        m_bRootingMy = false;
        m_bRootingEnemy = false;
        m_iMaxDamageTargetRecv = 0;
        m_iMaxDamageTargetMy = 0;
        // enAniCode.MAX marks that no charged-shot release has been received yet, so a real
        // animation code must not be confused with this value.
        m_eAniCodeRecv = enAniCode.MAX;
        m_iMissileCountRecv = 0;
        m_iMissileCountMy = 0;
        // MAX likewise means no sniper projectile has been received; the projectile index is
        // meaningful only when this holds a real code.
        m_eRecvProjAni = enAniCode.MAX;
        m_iRecvProjIndex = 0;
    }
}

/// <summary>
/// One pending reward popup entry, queued in m_ListRewardPopup.
/// </summary>
public class RewardPopupInfo
{
    public int m_iType;
    public int m_iRankRewardKey;
    public string m_strState;
    public int m_iEventTextIndex;
    public int m_ItemType;
    public int m_ItemCount;

    // 길드 보상
    public bool m_bGuild;
    public bool m_bGuildTournament;
    public System.Int32 m_iGuildRankRank;

    // 티켓 구매 보상
    public bool m_bPrevent;
    public bool m_bPointCharge;
    public bool m_bDoublePoint;
    public RewardPopupInfo()
    {
        m_iType = 0;
        m_iRankRewardKey = 0;
    }
}
