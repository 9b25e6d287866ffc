// Stands in for Spine.Unity: the UI skeleton animation; Initialize restarts nothing here.
using UnityEngine.UI;

namespace Spine.Unity
{
    public class SkeletonGraphic : MaskableGraphic
    {
        public void Initialize(bool overwrite)
        {
        }
    }
}
