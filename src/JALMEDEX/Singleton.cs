namespace JALMEDEX
{
    /// <summary>
    /// Lazily created single instance; each manager tears itself down with its own Destroy.
    /// </summary>
    public abstract class Singleton<T> where T : class, new()
    {
        private static T mInstance;

        public static T Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new T();
                }
                return mInstance;
            }
        }
    }
}
