/*
 * Shared updater constants: version and fingerprint file names and retry count.
 */
namespace VelbeRio.Updater
{
    public class UpdaterDefine
    {
        public static string VersionNumberFileName = "version.txt";
        public static string FingerprintFileName = "fingerprint.txt";

        public static int TryTimes = 3;
    }
}
