using UnityEngine;

/// <summary>
/// The player's state online and the values every window shares: the depth windows open at and
/// the scale of the device's screen.
/// </summary>
public static class CommonData
{
	const float DEPTH_STEP = 10f;
	static float now_depth = 0f;

	public static PlayerOnlineInfo player_online_info = new PlayerOnlineInfo();
	public static Vector3 iphonescale = new Vector3(1f, 1f, 1f);
	public static Vector3 ipadscale = new Vector3(1f, 1f, 1f);

	// The next window opens one step nearer than the last one
	public static float GetDepth()
	{
		now_depth -= DEPTH_STEP;
		return now_depth;
	}

	// A window closing at depth gives its step back
	public static void SubDepth(float depth)
	{
		if (depth <= now_depth)
			now_depth = depth + DEPTH_STEP;
	}
}
