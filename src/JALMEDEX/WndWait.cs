/*
 * A window whose only own member names its prefab, "UI/WndWait".
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public sealed class WndWait : Window<WndWait>
    {
        public WndWait() { }

        public override string PrefabName
        {
            get { return "UI/WndWait"; }
        }
    }
}
