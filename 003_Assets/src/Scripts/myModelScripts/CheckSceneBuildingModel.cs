/*
 * Asks the current scene's building control, if one exists, to re-check its buildings; with no
 * instance, Update does nothing.
 */
using UnityEngine;
using proto;

namespace model
{
	/// <summary>
	/// 通知场景开启设施
	/// </summary>
	public class CheckSceneBuildingModel : Model
	{
		public CheckSceneBuildingModel()
		{
		}
		
		public override bool Update()
		{
			if(SceneBuildingControl.Instance!=null)
			{
				SceneBuildingControl.Instance.CheckBuildings();
			}
			return false;
		}
		
	}
}
