/*
 * Appends upgrade records, saving each one at once; disposing the repository disposes the caller's
 * context.
 */
using DomainModel.AutoUpdater.Classes;

namespace Infra.Persistence
{
	public class VersionUpdatesRepository : IVersionUpdatesRepository
	{
		private readonly AutoUpdaterContext context;

		public VersionUpdatesRepository(AutoUpdaterContext context)
		{
			this.context = context;
		}

		public void Add(VersionUpdates versionUpdates)
		{
			context.VersionUpdates.Add(versionUpdates);
			// Saving here commits each record immediately, so callers need not call SaveChanges
			// themselves.
			context.SaveChanges();
		}

		public void Dispose()
		{
			context.Dispose();
		}
	}
}
