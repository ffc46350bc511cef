// Stand-in for Squirrel (the installer and updater, a host that is not rebuilt here). A program that Squirrel did
// not install has no installed version, so CheckForUpdate reports none and nothing is ever downloaded or applied.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Squirrel
{
    public class ReleaseEntry
    {
    }

    public class UpdateInfo
    {
        public ReleaseEntry CurrentlyInstalledVersion { get; set; }

        public List<ReleaseEntry> ReleasesToApply { get; } = new List<ReleaseEntry>();
    }

    public class UpdateManager : IDisposable
    {
        public UpdateManager(string urlOrPath)
        {
        }

        public Task<UpdateInfo> CheckForUpdate()
        {
            return Task.FromResult(new UpdateInfo());
        }

        public Task DownloadReleases(IEnumerable<ReleaseEntry> releasesToDownload)
        {
            throw new NotSupportedException("Not installed by Squirrel");
        }

        public Task<string> ApplyReleases(UpdateInfo updateInfo)
        {
            throw new NotSupportedException("Not installed by Squirrel");
        }

        public static void RestartApp()
        {
            throw new NotSupportedException("Not installed by Squirrel");
        }

        public void Dispose()
        {
        }
    }
}
