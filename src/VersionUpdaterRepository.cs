/*
 * Reads releases through a context supplied by the caller; disposing the repository also disposes
 * that context.
 */
using System.Linq;
using DomainModel.AutoUpdater.Classes;

namespace Infra.Persistence
{
	public class VersionUpdaterRepository : IVersionUpdaterRepository
	{
		private readonly AutoUpdaterContext context;

		public VersionUpdaterRepository(AutoUpdaterContext context)
		{
			this.context = context;
		}

		public VersionUpdater GetLastVersion()
		{
			// Undated rows are skipped, and FirstOrDefault returns null on an empty table.
			return context.VersionUpdater.Where(p => p.Date != null).OrderByDescending(p => p.Date).FirstOrDefault();
		}

		public void Dispose()
		{
			context.Dispose();
		}
	}
}
