/*
 * Declares a window that loads the UI/WndOcclusion prefab and adds no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX {

    public sealed class WndOcclusion : Window<WndOcclusion> {
        public override string PrefabName {
            get { return "UI/WndOcclusion";}
        }
    }
}
