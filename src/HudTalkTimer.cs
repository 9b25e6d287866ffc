/*
 * Counts a talk image's display time down each frame and hides the image when it reaches zero;
 * init stores the image with no time left, and setTime starts a new countdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class HudTalkTimer : MonoBehaviour
{
	void Start () {
	
	}

	void Update () {
		if (this.m_time > 0.0f) {
			this.m_time -= Time.deltaTime;
			if(this.m_time <= 0.0f){
				this.m_time = 0.0f;
				if(this.m_image_talk != null){
					this.m_image_talk.gameObject.SetActive(false);
				}
			}
		}
	}

	public void init(Image imtalk){
		this.m_image_talk = imtalk;
		this.m_time = 0.0f;
	}

	public void setTime(float n){
		this.m_time = n;
	}

	private Image m_image_talk;
	private float m_time;
}
