/*
 * Stores a release in a SQLite file, reads back the latest-dated release, and logs an upgrade to
 * it. Both repositories share one context, which the using block disposes.
 */
using System;
using DomainModel.AutoUpdater.Classes;
using Infra.Persistence;

namespace Example
{
	class Program
	{
		static void Main()
		{
			using (AutoUpdaterContext context = new AutoUpdaterContext("Data Source=autoupdater.db"))
			{
				context.VersionUpdater.Add(new VersionUpdater("1.1") { Files = "App.exe\nApp.dll", Date = DateTime.Now });
				// Saved first, because the query below reads the database, not unsaved tracked
				// rows.
				context.SaveChanges();
				VersionUpdater last = new VersionUpdaterRepository(context).GetLastVersion();
				Console.WriteLine("Release " + last.Version + ": " + string.Join(", ", last.GetFiles()));
				VersionUpdates update = new VersionUpdates { VersionFrom = "1.0", VersionTo = last.Version, Status = true, DateEnd = DateTime.Now };
				new VersionUpdatesRepository(context).Add(update);
				Console.WriteLine("Logged " + update.MachineName + " " + update.Ip + " #" + update.Id);
			}
		}
	}
}
