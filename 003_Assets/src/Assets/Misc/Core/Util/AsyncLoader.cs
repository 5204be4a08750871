/*
 * Loads a resource by string id and delivers it through a callback instead of a return value.
 */
namespace Misc.Core.Util {
	public delegate void AsyncLoaderCallback<T>(T resource);
	public interface IAsyncLoader<T> {
		void Load(string id, AsyncLoaderCallback<T> callback);
	}

}
