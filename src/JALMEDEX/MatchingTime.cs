/*
 * Starts a 35-second countdown that ticks down only while the seek window's att_set_time flag is
 * set, stops at zero, and passes each new value to setSeekTime.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public class MatchingTime : MonoBehaviour
{
	void Start () {
		this.m_time = 35.0f;
	}

	void Update () {
		if (this.m_wndMatchingSeek.att_set_time == true) {
			if (this.m_time > 0) {
				this.m_time -= Time.deltaTime;
				if (this.m_time < 0) {
					this.m_time = 0.0f;
				}
				this.m_wndMatchingSeek.setSeekTime (this.m_time);
			}
		}
	}

	public WndMatchingSeek m_wndMatchingSeek;

	private float m_time;
}
}
