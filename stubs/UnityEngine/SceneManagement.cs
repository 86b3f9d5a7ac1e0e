// Stand-in for Unity's scene list (UnityEngine.SceneManagement): the host registers how each scene
// is laid out, as the editor would have saved it.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		public static void Register(string name, Action layOut) => scenes[name] = layOut;
	}
}
