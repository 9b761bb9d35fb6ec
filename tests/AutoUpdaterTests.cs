/*
 * xUnit tests for release file lists, the defaults of a new upgrade record, the latest-release
 * lookup and per-call saving. xUnit builds a new class instance per test, so each database test
 * gets its own temp file from the field initializer.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DomainModel.AutoUpdater.Classes;
using Infra.Persistence;
using Xunit;

namespace AutoUpdater.Tests
{
	public class AutoUpdaterTests
	{
		private readonly string database = "Data Source=" + Path.GetTempFileName();

		[Fact]
		public void GetFilesSplitsCrLfAndLf()
		{
			VersionUpdater release = new VersionUpdater("1.0");
			// With no Files set, the result is null rather than an empty array.
			Assert.Null(release.GetFiles());
			// Mixed CRLF and LF with a trailing newline give three names plus an empty last entry.
			release.Files = "a.exe\r\nb.dll\nc.txt\n";
			Assert.Equal(new[] { "a.exe", "b.dll", "c.txt", "" }, release.GetFiles());
		}

		[Fact]
		public void NewVersionUpdatesDescribesThisMachine()
		{
			DateTime before = DateTime.Now;
			VersionUpdates update = new VersionUpdates();
			DateTime after = DateTime.Now;
			Assert.Equal(Environment.MachineName, update.MachineName);
			Assert.False(update.Status);
			Assert.InRange(update.DateStart, before, after);
			// Ip may be null, but when it is present it must parse as IPv4.
			if (update.Ip != null)
				Assert.Equal(AddressFamily.InterNetwork, IPAddress.Parse(update.Ip).AddressFamily);
		}

		[Fact]
		public void GetLastVersionPicksLatestDatedRelease()
		{
			AutoUpdaterContext context = new AutoUpdaterContext(database);
			Assert.Null(new VersionUpdaterRepository(context).GetLastVersion());
			context.VersionUpdater.Add(new VersionUpdater("1") { Date = new DateTime(2020, 1, 1) });
			context.VersionUpdater.Add(new VersionUpdater("2") { Date = new DateTime(2021, 1, 1) });
			context.SaveChanges();
			// Release 3 has no Date, so the filter excludes it, and 2021 beats 2020, giving "2".
			context.VersionUpdater.Add(new VersionUpdater("3"));
			context.SaveChanges();
			Assert.Equal("2", new VersionUpdaterRepository(context).GetLastVersion().Version);
		}

		[Fact]
		public void AddWritesOneRowEachCall()
		{
			VersionUpdatesRepository repository = new VersionUpdatesRepository(new AutoUpdaterContext(database));
			repository.Add(new VersionUpdates { VersionFrom = "1", Status = true });
			repository.Add(new VersionUpdates { VersionFrom = "2" });
			// A fresh context reads from the file, not from the first context's tracked objects.
			VersionUpdates[] rows = new AutoUpdaterContext(database).VersionUpdates.OrderBy(p => p.Id).ToArray();
			Assert.Equal(new[] { "1", "2" }, rows.Select(p => p.VersionFrom));
			Assert.True(rows[0].Status);
			Assert.Equal(Environment.MachineName, rows[1].MachineName);
		}
	}
}
