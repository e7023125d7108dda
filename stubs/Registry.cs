// Stand-in for Basic4ppc's Registry library (the original can't be had): hands on to Microsoft.Win32's
// registry (under Mono kept in ~/.mono/registry). b4p reaches it on a Pocket PC only.
namespace Registry
{
    public class Registry
    {
        private Microsoft.Win32.RegistryKey root;

        // key: a root key's handle, such as 0x80000001 for the current user.
        public void RootKey(uint key)
        {
            root = Microsoft.Win32.RegistryKey.OpenBaseKey((Microsoft.Win32.RegistryHive) unchecked((int) key), Microsoft.Win32.RegistryView.Default);
        }

        public object GetValue(string key, string name)
        {
            Microsoft.Win32.RegistryKey opened = root.OpenSubKey(key);
            return opened == null ? null : opened.GetValue(name);
        }

        public void SetDWordValue(string key, string name, int value)
        {
            root.CreateSubKey(key).SetValue(name, value, Microsoft.Win32.RegistryValueKind.DWord);
        }
    }
}
