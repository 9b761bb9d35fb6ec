/*
 * Generic repository interface that declares no members at all.
 */
namespace Infra.Persistence.Interfaces
{
	public interface IRepository<T>
	{
	}
}
