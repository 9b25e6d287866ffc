using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace JALMEDEX
{
    /// <summary>
    /// Loads assets from Resources.
    /// </summary>
    public sealed class ResourceManager : Singleton<ResourceManager>
    {
        /// <summary>
        /// Nothing has to be prepared before loading, so onReady runs at once.
        /// </summary>
        public void PrepareSystem(Action onReady)
        {
            if (onReady != null)
            {
                onReady();
            }
        }

        /// <summary>
        /// A prefab, or null when there is none at path.
        /// </summary>
        public Object LoadGameObject(string path)
        {
            return Resources.Load(path, typeof(GameObject));
        }

        public Object LoadObject(string path, Type type)
        {
            return Resources.Load(path, type);
        }

        /// <summary>
        /// Loaded assets are plain objects that hold nothing outside managed memory, so there is
        /// nothing to release.
        /// </summary>
        public void UnloadAsset(Object asset)
        {
        }

        public void UnLoad()
        {
        }
    }
}
