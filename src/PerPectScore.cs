/*
 * When enabled, removes itself in PvP mode; otherwise it shows the score with thousands
 * separators.
 */
using UnityEngine;

public class PerPectScore : MonoBehaviour {
	public UILabel m_Score;

	private void OnEnable() {
		if(MyInfoMgr.instance.IsPvPMode()) {
			Destroy(gameObject);
		} else {
			m_Score.text = string.Format("{0:#,###,###0}", FightSceneMgr.instance.m_MyInfoScore.PerPectScore);
		}
	}
}
