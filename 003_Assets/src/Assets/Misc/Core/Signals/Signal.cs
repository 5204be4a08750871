/*
 * Keeps an ordered list of handlers and calls them on Emit with one value. Connect ignores a
 * delegate that is already in the list, which is checked by delegate equality. Disconnect
 * therefore needs a delegate equal to the one that was connected.
 */
using System;
using System.Collections.Generic;

namespace Misc.Core.Signals
{
    // Typed event: each connected handler (once, however often connected) is called by Emit in the order connected.
    public class Signal<T>
    {
        private readonly List<Action<T>> _handlers = new List<Action<T>>();

        public void Connect(Action<T> handler)
        {
            if (!_handlers.Contains(handler))
            {
                _handlers.Add(handler);
            }
        }

        public void Connect(Slot<T> slot)
        {
            if (slot != null)
            {
                Connect(slot.Handler);
            }
        }

        public void Disconnect(Action<T> handler)
        {
            _handlers.Remove(handler);
        }

        public void DisconnectAll()
        {
            _handlers.Clear();
        }

        public void Emit(T value)
        {
            // Emit iterates over a snapshot so handlers may connect or disconnect while it runs. A
            // handler disconnected earlier in the same Emit is skipped, and one connected during
            // it first runs on the next Emit.
            foreach (Action<T> handler in _handlers.ToArray())
            {
                if (_handlers.Contains(handler))
                {
                    handler(value);
                }
            }
        }
    }
}
