/*
 * Repository contract for stored update versions, adding a single-record query for the last
 * version.
 */
using System;
using Infra.Persistence.Interfaces;
using Infra.Domain;
using DomainModel.AutoUpdater.Classes;

namespace DomainModel.AutoUpdater.Classes
{
	public interface IVersionUpdaterRepository : IRepository<VersionUpdater>, IDisposable
	{
		VersionUpdater GetLastVersion();
	}
}
