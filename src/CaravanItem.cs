using System;
using UnityEngine;

/// <summary>
/// One row of the market's caravan tab: what a caravan carries and brings back, whether it is
/// going or coming back, and its time left.
/// </summary>
public class CaravanItem : MonoBehaviour
{
	public UILabel		res_label;
	public UILabel		state_label;
	public UILabel		time_label;
	ResourceTradingData	now_data;

	void Update()
	{
		time_label.text = U3dCmn.GetTimeStrFromSec(now_data.EndTime - DataConvert.DateTimeToInt(DateTime.Now));
	}

	public void InitialData(ResourceTradingData data)
	{
		now_data = data;
		res_label.text = U3dCmn.GetNumStr(data.ResNum) + " " + U3dCmn.GetResName(data.ResType) + " / "
			+ U3dCmn.GetNumStr(data.ObjResNum) + " " + U3dCmn.GetResName(data.ObjResType);
		state_label.text = U3dCmn.GetWarnErrTipFromMB(1604 + (int)data.FromMarchType);
		Update();
	}
}
