// Stand-in of the Unity player's part in the options (not rebuilt): each option only sets what the host
// or a setting would set, before the first scene loads.
using UnityEngine;

public static class PlayerOptions
{
	/// <summary>--net: the Init scene's ControlNetSwitch inspector value; --server: the game server's address
	/// (HttpMgr.serverURL); --update: the hot-update source.</summary>
	public static void Apply(bool net, string server, string update)
	{
		if (net)
		{
			EngineHost.SetSceneField("ControlNetSwitch", "isUseNet", true);
		}
		if (server != null)
		{
			HttpMgr.serverURL = server;
		}
		if (update != null)
		{
			VersionTool.VersionMgr.UpdateUrl = update;
		}
	}
}
