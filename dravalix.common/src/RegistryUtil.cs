using Microsoft.Win32;

namespace dravalix.common
{
    /// <summary>
    /// Values under one key of the current user's registry.
    /// </summary>
    public class RegistryUtil
    {
        private string subKey;

        public RegistryUtil(string subKey)
        {
            this.subKey = subKey;
        }

        public void WriteRegistry(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(subKey))
            {
                key.SetValue(name, value);
            }
        }
    }
}
