/*
 * Reads the version name of the installed package through the context's package manager.
 */
using Android.Content;

namespace renroria.Mergin
{
    public static class Constants
    {
        public static string onVersionString(Context context)
        {
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
        }
    }
}
