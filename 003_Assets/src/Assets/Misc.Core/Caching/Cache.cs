using System;
using System.Collections.Generic;
using Misc.Core;

namespace Misc.Core.Caching
{
	/// <summary>
	/// Template class of cache system for key-value system
	/// 
	/// 模板缓存
	/// </summary>
	/// <typeparam name="TKey">Key Type</typeparam>
	/// <typeparam name="TValue">Value Type</typeparam>
	public class Cache<TKey, TValue>
		where TValue : new()
	{
		/// <summary>  
		/// Dictionary Data
		///  
		/// 缓存字典  
		/// </summary> 
		private readonly Dictionary<TKey, TValue> _dict;

		public delegate void DisposerDelegate(TValue value);

        public DisposerDelegate CustomDisposer {
            get;
            set;
        }

		/// <summary>
		/// Construction function
		/// 
		/// 构造函数
		/// </summary>
		public Cache()
		{
            _dict = new Dictionary<TKey, TValue>();

            // Destroy and Clear call CustomDisposer without a null check, so it must stay
            // non-null. The default disposes only values that implement IDisposable.
            CustomDisposer = DefaultDisposer;
		}

		/// <summary>
		/// Get cached value by the key. return null if not exists.
		/// 
		/// 根据键值Key从缓冲中取出对应的数据  
		/// </summary>
		/// <param name="key">Key</param>
		/// <returns>the value to be found</returns>
		public virtual TValue Get(TKey key)
		{
			if (_dict.ContainsKey(key))
			{
				return _dict[key];
			}

			// For a value-type TValue this is indistinguishable from a stored default value, so
			// use Count or Put semantics rather than Get to test presence.
			return default(TValue);
		}

		/// <summary>
		/// Destroy the value from key.
		/// 
		/// 根据键值Key将对应的数据从缓冲中销毁。
		/// </summary>
		/// <param name="key">Key</param>
		/// <returns>Destroy result</returns>
		public virtual bool Destroy(TKey key)
		{
			if (_dict.ContainsKey(key))
			{
                TValue value = _dict[key];

                // The disposer runs before removal, so if it throws, the entry stays cached.
                CustomDisposer(value);

				_dict.Remove(key);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Put value with key. If there is already a value, keep the existing one.
		///
		/// 在缓冲中存入数据。如果原来已有数据，则保留原数据。
		/// </summary>
		/// <param name="key">Key</param>
		/// <param name="value">Value</param>
		public virtual void Put(TKey key, TValue value)
		{
			// The first value for a key wins. To replace an entry, Destroy it first, which also
			// disposes the old value.
			if (!_dict.ContainsKey(key))
			{
                _dict[key] = value;
			}
		}

		/// <summary>
		/// Clear cache data
		/// 
		/// 清空缓存  
		/// </summary>
		public virtual void Clear()
		{
            // The disposer must not add or remove entries here, or the enumeration over Values
            // throws.
            foreach (TValue value in _dict.Values) {
                CustomDisposer(value);
            }
			_dict.Clear();
		}

		/// <summary>
		/// Total count of cached data
		/// 
		/// 缓存长度  
		/// </summary>
		public int Count
		{
			get { return _dict.Keys.Count; }
		}

        void DefaultDisposer(TValue value) {
            IDisposable od = value as IDisposable;
            if (od != null) {
                od.Dispose();
            }
        }
	}
}
