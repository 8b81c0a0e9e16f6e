// A small replacement for the Standard Assets' cross-platform input: a table of virtual axes by name.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static readonly Dictionary<string, VirtualAxis> virtualAxes = new();

		public static bool AxisExists(string name) => virtualAxes.ContainsKey(name);
		/// <summary>
		/// A duplicate name throws here; Standard Assets logs an error instead.
		/// </summary>
		public static void RegisterVirtualAxis(VirtualAxis axis) => virtualAxes.Add(axis.name, axis);
		public static VirtualAxis VirtualAxisReference(string name) => virtualAxes[name];
		public static void UnRegisterVirtualAxis(string name) => virtualAxes.Remove(name);
		public static float GetAxis(string name) => virtualAxes[name].value;

		public class VirtualAxis
		{
			public readonly string name;
			internal float value;
			public VirtualAxis(string name) { this.name = name; }
			public void Update(float value) { this.value = value; }
		}
	}
}
