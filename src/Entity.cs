/*
 * Base type giving derived entities an integer Id only they assign.
 */
namespace Infra.Domain
{
	public abstract class Entity<T>
	{
		public virtual int Id { get; protected set; }
	}
}
