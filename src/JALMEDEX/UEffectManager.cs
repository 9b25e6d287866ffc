/*
 * Creates effect instances from prefabs loaded through ResourceManager and records them in
 * m_effects. For an effect that does not loop, create schedules a one-shot TimerManager callback
 * that calls remove, which drops the instance from the list and destroys it. Looping effects stay
 * until Destroy, which destroys every recorded instance that still exists.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JALMEDEX
{
    /// <summary>
    /// Visual effects from Resources prefabs. An effect that does not loop is removed after
    /// m_life seconds.
    /// </summary>
    public sealed class UEffectManager : Singleton<UEffectManager>
    {
        private const float m_life = 1f;
        private List<GameObject> m_effects = new List<GameObject>();

        /// <summary>
        /// keep and keep2 are accepted for the callers and not used.
        /// </summary>
        public GameObject PlayEffectInWorld(string path, bool loop, Vector3 pos, Quaternion rot, bool keep = false, float scale = 1f, bool keep2 = false)
        {
            GameObject effect = create(path, loop);
            if (effect != null)
            {
                effect.transform.position = pos;
                effect.transform.localRotation = rot;
                // Multiplies the prefab's own scale, so scale 2 on a prefab scaled 0.5 gives 1.
                effect.transform.localScale = effect.transform.localScale * scale;
            }
            return effect;
        }

        public GameObject PlayEffectInDummy(string path, bool loop, GameObject dummy, bool keep)
        {
            GameObject effect = create(path, loop);
            if (effect != null)
            {
                // With false, the prefab's local position, rotation and scale are kept relative to
                // dummy; dummy must not be null.
                effect.transform.SetParent(dummy.transform, false);
            }
            return effect;
        }

        private GameObject create(string path, bool loop)
        {
            GameObject prefab = Singleton<ResourceManager>.Instance.LoadGameObject(path) as GameObject;
            if (prefab == null)
            {
                // A missing prefab yields null; nothing is recorded and no timer is set.
                return null;
            }
            GameObject effect = Object.Instantiate(prefab);
            m_effects.Add(effect);
            if (!loop)
            {
                // The timer fires once after m_life seconds; the lambda keeps the effect it must
                // remove.
                Singleton<TimerManager>.Instance.AddTimer(m_life, false, 0, param => remove(effect));
            }
            return effect;
        }

        private void remove(GameObject effect)
        {
            m_effects.Remove(effect);
            // Unity's null test also catches an effect already destroyed elsewhere, for example
            // together with its dummy parent.
            if (effect != null)
            {
                Object.Destroy(effect);
            }
        }

        public void Destroy()
        {
            for (int i = 0; i < m_effects.Count; i++)
            {
                if (m_effects[i] != null)
                {
                    Object.Destroy(m_effects[i]);
                }
            }
            // Removal timers still pending later find only destroyed objects, which remove passes
            // over.
            m_effects.Clear();
        }
    }
}
