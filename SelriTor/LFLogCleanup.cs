using System;
using System.IO;
using System.Reflection;

namespace SelriTor
{
    public class LFLogCleanup
    {
        public static void CleanupDesktopLog()
        {
            if (AlvoLiaRegistry.ReadBooleanValueKey(AlvoLiaRegistry.AlvoLiaRegistryEnum.DesktopFirstRun))
            {
                // do the clean up
                try
                {
                    string appdatafolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    string logFolder = Path.Combine(appdatafolder, @"AlvoLia\Log");
                    // A folder that is not there has nothing to delete, and the flag is still cleared.
                    if (Directory.Exists(logFolder))
                    {
                        Directory.Delete(logFolder, true);
                    }

                    // then create a record so that the deletion oeration will not be executed next time
                    AlvoLiaRegistry.CreateValueKey(false, AlvoLiaRegistry.AlvoLiaRegistryEnum.DesktopFirstRun);
                }
                catch (Exception)
                {
                }
            }
        }

        public static void CleanupComhubLog()
        {
            if (AlvoLiaRegistry.ReadBooleanValueKeyLM(AlvoLiaRegistry.AlvoLiaRegistryEnum.ComhubFirstRun))
            {
                // do the clean up
                try
                {
                    string executingfolder = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    string logFolder = Path.Combine(executingfolder, @"Log");
                    if (Directory.Exists(logFolder))
                    {
                        Directory.Delete(logFolder, true);
                    }

                    // then create a record so that the deletion oeration will not be executed next time
                    AlvoLiaRegistry.CreateValueKeyLocalMachine(false, AlvoLiaRegistry.AlvoLiaRegistryEnum.ComhubFirstRun);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
