/*
 * Receives arena info and applies its first arena state to the arena manager. It also copies the
 * defending hero ids into the ArenaDefend formation, then refreshes the arena screen in Update
 * when that screen is on top.
 */
using System.IO;
using ProtoBuf;
using proto;

namespace model
{
    public class ArenaInfoModel : Model
    {
        private t_arena_state _state;
        public ArenaInfoModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            m_arena_info_toc message = new m_arena_info_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(19001, message, 2);
            // An empty state list leaves both the arena state and the defend formation unchanged.
            if(message.arena_state.Count > 0)
            {
                setData(message.arena_state[0]);
            }
        }
        /// <summary>
        /// This overload can also be called directly with a state, without deserializing a stream.
        /// </summary>
        public void setData(t_arena_state state)
        {
            _state = state;
            mySingleton<MyArenaManager>.Instance.SetArenaState(_state);
            // ToArray hands the formation a new array rather than the state's list.
            mySingleton<MyHeroManager>.Instance.SetHeroFormation(BattleType.ArenaDefend, _state.defend_hero_ids.ToArray());
        }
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
