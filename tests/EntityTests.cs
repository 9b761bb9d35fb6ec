using System;
using System.Net;
using System.Net.Sockets;
using DomainModel.AutoUpdater.Classes;
using Xunit;

namespace AutoUpdater.Tests
{
	public class EntityTests
	{
		[Fact]
		public void GetFilesSplitsCrLfAndLf()
		{
			VersionUpdater release = new VersionUpdater("1.0");
			Assert.Null(release.GetFiles());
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
			if (update.Ip != null)
				Assert.Equal(AddressFamily.InterNetwork, IPAddress.Parse(update.Ip).AddressFamily);
		}
	}
}
