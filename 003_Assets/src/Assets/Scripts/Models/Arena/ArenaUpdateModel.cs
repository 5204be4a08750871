/*
 * Carries no data. Its Update refreshes the arena state on the arena screen when that screen is
 * top of the current layer, and several arena models queue it to trigger that refresh.
 */
using proto;

namespace model
{
    public class ArenaUpdateModel : Model
    {
        public ArenaUpdateModel(){}
        public override bool Update()
        {
            if (mySingleton<MyUIManager>.Instance.UI_Control == null) return false;
            if (mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer == null) return false;
            UIArena UI = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIArena;
            if (UI == null) return false;
            UI.UpdateArenaState();
            return false;
        }
    }
}
