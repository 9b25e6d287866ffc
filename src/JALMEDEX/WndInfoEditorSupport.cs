/*
 * Handlers on list items that send their m_index to the profile editor's setCountry, to setHead
 * only when that portrait is unlocked, or to another window's selection.
 */
using UnityEngine;

namespace JALMEDEX
{
    public class WndInfoEditorSupport : MonoBehaviour
    {
        public int m_index = 0;

        public void countryOnClick()
        {
            Window<WndInfoEditor>.Instance.setCountry(m_index);
        }

        public void headOnClick()
        {
            if (Singleton<PlayerDataManager>.Instance.att_portraitStateArrays[m_index] == true)
            {
                Window<WndInfoEditor>.Instance.setHead(m_index);
            }
        }

        public void selRoleOnClick()
        {
            Window<WndSingleModeMpReady>.Instance.selectheadSelItem(m_index);
        }
    }
}
