using System;
using System.Collections.Generic;

namespace StringFilter
{
	/// <summary>The words a name may not hold: a text has a bad word when any key stands in it, ignoring case.</summary>
	public class BadWordsFilter
	{
		private readonly List<string> keys = new List<string>();

		public void AddKey(string key)
		{
			keys.Add(key);
		}

		public bool HasBadWord(string text)
		{
			foreach (string key in keys)
				if (text.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)
					return true;
			return false;
		}
	}
}
