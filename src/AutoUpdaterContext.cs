/*
 * Entity Framework Core context over SQLite, exposing release and upgrade tables.
 */
using DomainModel.AutoUpdater.Classes;
using Microsoft.EntityFrameworkCore;

namespace Infra.Persistence
{
	public class AutoUpdaterContext : DbContext
	{
		public AutoUpdaterContext(string connectionString)
			: base(new DbContextOptionsBuilder().UseSqlite(connectionString).Options)
		{
			// Creates the schema if it is missing, on every construction.
			Database.EnsureCreated();
		}

		public DbSet<VersionUpdater> VersionUpdater { get; set; }

		public DbSet<VersionUpdates> VersionUpdates { get; set; }
	}
}
