// Replacement for the Boo runtime library's list (Boo.Lang.List): the growable list of untyped
// values that UnityScript.Lang.Array is built on. Written from the scripts' use, not the library.
using System.Collections.Generic;

namespace Boo.Lang
{
	public class List
	{
		protected readonly List<object> items = new List<object>();

		public void Add(object item) { items.Add(item); }
	}
}
