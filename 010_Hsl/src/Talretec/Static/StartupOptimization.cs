/*
 * Turns on multicore JIT profiling for startup by calling ProfileOptimization through reflection.
 * The code therefore also loads on runtimes that lack that type, where it does nothing.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;

namespace Talretec.Static
{
    public static class StartupOptimization
    {
        public static void ActivateMultiCoreJit(string appName)
        {
            var profileOptNType = Type.GetType("System.Runtime.ProfileOptimization", false);
            if (profileOptNType != null)
            {
                // Both methods must exist with a single string parameter, or profiling is skipped.
                var setRootMethodInfo = profileOptNType.GetMethod("SetProfileRoot", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static, null, new Type[] { typeof(string) }, null);
                var startProfilingMethodInfo = profileOptNType.GetMethod("StartProfile", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static, null, new Type[] { typeof(string) }, null);
                if (setRootMethodInfo != null && startProfilingMethodInfo != null)
                {
                    // Failures in creating the folder or starting the profile are swallowed, so
                    // startup goes on without profiling.
                    try
                    {
                        string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                        string talretecDir = Path.Combine(appDataPath, "Talretec");
                        string profileOptDir = Path.Combine(talretecDir, "ProfileOptimization");
                        if (!Directory.Exists(profileOptDir))
                        {
                            Directory.CreateDirectory(profileOptDir);
                        }

                        // The profile root is set before StartProfile, as the multicore JIT
                        // requires; the folder under the roaming application-data path is created
                        // first.
                        setRootMethodInfo.Invoke(null, new object[] { profileOptDir });
                        var profileNameBuilder = new StringBuilder();
                        // For appName 'Editor' the profile file is 'Startup.Editor.profile'.
                        profileNameBuilder.AppendFormat("Startup.{0}.profile", appName);
                        startProfilingMethodInfo.Invoke(null, new object[] { profileNameBuilder.ToString() });
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
}
