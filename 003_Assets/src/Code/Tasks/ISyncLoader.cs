/*
 * Returns the resource for a string id directly, unlike IAsyncLoader in the same namespace, which
 * uses a callback.
 */
namespace Misc.Core.Util {
	public interface ISyncLoader<T> {
		T Load(string id);
	}
}
