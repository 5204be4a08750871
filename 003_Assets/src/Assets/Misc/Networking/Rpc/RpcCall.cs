/*
 * Declares three option enums whose values start at 1, so a default zero value matches no named
 * member.
 */
namespace Misc.Networking.Rpc {
	public enum ResponseMode		{ WWW = 1, Token = 2};
	public enum ProcessingMode		{ Async = 1, Sync = 2, SyncAll = 3 };
	public enum ConcurencyMode		{ Multiple = 1, SingleFirst = 2, SingleLast = 3, FifoQueued = 4, FiloQueued = 5 };
}
