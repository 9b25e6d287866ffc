/*
 * Stores the vertical scroll position reported to onScoll. When a drag ends at or below zero, the
 * bottom, it asks WndRank for more rows.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using JALMEDEX;

public class ScrollRectListener : MonoBehaviour, IEndDragHandler
{
	private float m_value;
	
	public void init()
	{
		m_value = 1.0f;
	}
	
	public void onScoll(Vector2 v)
	{
		m_value = v.y;
	}
	
	public void OnEndDrag(PointerEventData eventData)
	{
		if(m_value <= 0.0f)
		{
			Window<WndRank>.Instance.updateRanking();
		}
	}
}
