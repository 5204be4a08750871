/*
 * Put keeps an item only while the stack holds fewer than capacity; past that the item is dropped.
 * A capacity of 0 or less never keeps any.
 */
using System.Collections.Generic;

namespace Misc.Core.Util
{
    // Keeps up to capacity returned objects for reuse.
    public class ObjectPool<T> where T : new()
    {
        private readonly Stack<T> _items = new Stack<T>();
        private readonly int _capacity;

        public ObjectPool(int capacity)
        {
            _capacity = capacity;
        }

        public T Get()
        {
            // Items come back exactly as they were put, so any state left on them is not reset.
            return _items.Count > 0 ? _items.Pop() : new T();
        }

        public void Put(T item)
        {
            if (_items.Count < _capacity)
            {
                _items.Push(item);
            }
        }
    }
}
