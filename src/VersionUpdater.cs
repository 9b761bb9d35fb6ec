/*
 * Entity describing one release version, whose file list is kept as one newline-separated string
 * and split into entries on request.
 */
using System;
using System.Collections.Generic;
using Infra.Domain;

namespace DomainModel.AutoUpdater.Classes
{
	public class VersionUpdater : Entity<VersionUpdater>
	{
		protected VersionUpdater(){}

		public VersionUpdater(string version)
		{
			Version = version;
		}

		public virtual string Version { get; set; }

		public virtual string Link { get; set; }

		public virtual string Files { get; set; }

		public virtual string Executable { get; set; }

		public virtual string Process { get; set; }

		public virtual DateTime? Date { get; set; }

		public virtual IList<string> GetFiles()
		{
			if (Files == null)
				return null;

			// Splitting on CRLF or LF with None keeps empty entries, so "a\r\n" yields "a" and a
			// final empty string.
			return Files.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
		}
	}
}
