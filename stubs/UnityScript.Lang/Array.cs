// Replacement for the UnityScript runtime's Array (UnityScript.Lang.Array): an untyped list that
// grows when an index past its end is set. Its items are late-bound, as in UnityScript, so a
// script may use them in arithmetic directly. Written from the scripts' use, not the library.
namespace UnityScript.Lang
{
	public class Array : Boo.Lang.List
	{
		public int length { get { return items.Count; } }

		public dynamic this[int index]
		{
			get { return items[index]; }
			set
			{
				while (items.Count <= index) items.Add(null);
				items[index] = value;
			}
		}
	}
}
