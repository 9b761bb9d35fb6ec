/*
 * Repository contract for version-change records, adding an explicit Add for new records.
 */
using System;
using DomainModel.AutoUpdater.Classes;
using Infra.Persistence.Interfaces;

namespace DomainModel.AutoUpdater.Classes
{
	public interface IVersionUpdatesRepository : IRepository<VersionUpdates>, IDisposable
	{
		void Add(VersionUpdates versionUpdates);
	}
}
