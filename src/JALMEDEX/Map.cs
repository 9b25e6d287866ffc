/*
 * Holds the board's areas; initCompletedText turns and hides each area's completion sprite, which
 * LatticeEnd later shows with a ranking image.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public class Map : MonoBehaviour
    {
        public List<Area> m_areaList;

        public void initCompletedText(float angle)
        {
            for (int i = 0; i < m_areaList.Count; ++i )
            {
                SpriteRenderer render = m_areaList[i].m_airport.m_completed_spr;
                if (render != null)
                {
                    Vector3 euler = render.transform.localRotation.eulerAngles;
                    // Subtracting angle from z counter-rotates the sprite; for angle 90, a sprite
                    // at 0 degrees ends at -90.
                    euler.z -= angle;
                    render.transform.localRotation = Quaternion.Euler(euler);
                    render.gameObject.SetActive(false);
                }
            }
        }
    }
}
