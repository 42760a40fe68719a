//裝置相關的數值
public static class DeviceUtils
{
	// 寬螢幕Android手機上左右資訊面板向外移動的距離
	public static float offset = 0f;
}
