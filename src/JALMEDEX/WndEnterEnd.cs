/*
 * Declares a window whose only setting is its prefab path, UI/WndEnterEnd.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public sealed class WndEnterEnd : Window<WndEnterEnd>
    {
        public override string PrefabName { get { return "UI/WndEnterEnd"; } }
    }
}
