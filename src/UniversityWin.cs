using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 学院: the tech list (running researches, then queued ones, then every other tech) and the
/// research panel that a row opens.
/// </summary>
public class UniversityWin : MonoBehaviour
{
	public static bool ShowResarchTechUI = false;

	public GameObject tech_panel;
	public UIGrid tech_grid;
	public GameObject tech_item;
	public ResearchTechPanel research_tech_panel;

	bool initial_ui = false;

	// the prefab's wiring: the research panel is a child that knows this window and the list
	void Awake()
	{
		research_tech_panel = transform.Find("ResearchTechPanel").gameObject.GetComponent<ResearchTechPanel>();
		research_tech_panel.university_win = this;
		research_tech_panel.tech_panel = tech_panel;
	}

	void Update()
	{
		if (initial_ui)
		{
			RefreshData();
			initial_ui = false;
		}
	}

	void DismissPanel()
	{
		ShowResarchTechUI = false;
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}

	// the city's university opens this window with its state; the list is built on the next Update
	public void InitialData(BuildingManager.BuildingStateInfo unit)
	{
		initial_ui = true;
	}

	public void RefreshData()
	{
		if (!ShowResarchTechUI)
		{
			tech_panel.SetActive(true);
			research_tech_panel.research_tech_panel.SetActive(false);
			research_tech_panel.research_tech_panel.GetComponent<UITweener>().Reset();
		}
		U3dCmn.DeleteChildObj(tech_grid.gameObject);
		TechnologyManager manager = TechnologyManager.instance;
		List<uint> busy = new List<uint>();
		int count = 0;
		foreach (GAMECMD.ResearchTimeEvent te in manager.ResearchList)
		{
			AddItem(count++).InitialResearchingData(te);
			busy.Add(te.nExcelID2);
		}
		foreach (GAMECMD.ResearchWaitUnit wait in manager.WaitList)
		{
			AddItem(count++).InitialResearchWaitData(wait);
			busy.Add(wait.nExcelID2);
		}
		foreach (TechDesc desc in CommonMB.TechDesc_List)
		{
			if (!busy.Contains(desc.ExcelID))
				AddItem(count++).InitialTechData(desc);
		}
		tech_grid.Reposition();
	}

	TechItem AddItem(int idx)
	{
		GameObject item_obj = NGUITools.AddChild(tech_grid.gameObject, tech_item);
		item_obj.name = string.Format("item{0:D2}", idx);
		TechItem item = item_obj.GetComponent<TechItem>();
		item.research_tech_panel = research_tech_panel;
		return item;
	}
}
