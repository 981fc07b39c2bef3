// Stand-in for UnityScript's runtime (UnityScript.Lang), which no registry serves here: its Array, with push and an int indexer.
namespace UnityScript.Lang {
	public class Array : System.Collections.Generic.List<object> {
		public int push(object value) {
			Add(value);
			return Count;
		}
	}
}
