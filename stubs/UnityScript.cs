// Stand-in for the UnityScript and Boo runtime names that scripts converted from UnityScript
// still use: the growable Array, and the namespaces that their using lines name.
using System.Collections.Generic;

namespace UnityScript
{
	static class Namespace { }
}

namespace UnityScript.Lang
{
	public class Array
	{
		List<object> items = new List<object>();
		public int length => items.Count;
		// Setting an index past the end grows the array, as UnityScript's Array does.
		public object this[int index]
		{
			get => items[index];
			set { while (items.Count <= index) items.Add(null); items[index] = value; }
		}
	}
}

namespace Boo.Lang
{
	static class Namespace { }
}

namespace UnityEngine.SocialPlatforms
{
	static class Namespace { }
}
