using System.Collections.Generic;

namespace System.Collections.Generic
{
	/// <summary>
	/// Each key maps to a list of values, so one key can hold many entries. Keys stay in
	/// SortedDictionary order.
	/// </summary>
	public class MultiSortedDictionary<TKey, TValue> : SortedDictionary<TKey, List<TValue>>
    {
		public void Add(TKey key, TValue value)
		{
			List<TValue> sentence;

			//키(key)와 연결된 값을 가져옵니다.
			if (TryGetValue(key, out sentence))
			{
				//컬렉션 끝에 개체를 추가합니다.
				sentence.Add(value);
			}
			else
			{
				// The first value for a key creates its list. Later values for that key are
				// appended in call order.
				List<TValue> newList = new List<TValue>();

				//컬렉션의 끝에 개체를 추가합니다.
				newList.Add(value);

				//Add(TKey, TValue) 지정한 키에 지정한 값이 포함된 요소를 Dictionary에 추가합니다.
				Add(key, newList);
			}
		}
		new public IEnumerable<TKey> Keys { get { return base.Keys; } }
		/// <summary>
		/// A missing key returns a new empty list instead of throwing. Adding to that list does not
		/// store anything.
		/// </summary>
		new public List<TValue> this[TKey key] 
		{
			get
			{
				List<TValue> retTVal;
				if (TryGetValue(key, out retTVal))
				{
					return retTVal;
				}

				return new List<TValue>();
			}
		}
	}
}
