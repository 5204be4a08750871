using System;

namespace Misc.Core.Signals
{
    // A handler handed around before it is connected to a Signal<T>.
    public class Slot<T>
    {
        public readonly Action<T> Handler;

        public Slot(Action<T> handler)
        {
            Handler = handler;
        }
    }
}
