namespace JALMEDEX
{
    /// <summary>
    /// The game keeps no pooled objects, so there is nothing to release.
    /// </summary>
    public sealed class ObjectPoolManager : Singleton<ObjectPoolManager>
    {
        public void Destroy()
        {
        }
    }
}
