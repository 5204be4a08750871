/*
 * Two message handlers for hero skills. HeroSkillUpdateModel carries no data and only asks the top
 * panel, if it implements ISkillModule, to refresh itself. HeroSkillUpgradeModel decodes an
 * upgrade reply. In setData it records the first player change for stats and queues a player info
 * model. In Update it applies hero changes and refreshes a top IHeroModule panel on success, or
 * shows the server notice text for the result otherwise.
 */
using ProtoBuf;
using proto;
using System.IO;
namespace model
{
    /// <summary>
    /// Overrides only Update, so its work depends on the UI state at the time it runs, not on any
    /// decoded message.
    /// </summary>
    public class HeroSkillUpdateModel : Model
    {
        public HeroSkillUpdateModel()
            : base()
        { }

        public override bool Update()
        {
            if (mySingleton<MyUIManager>.Instance.UI_Control != null && mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer != null)
            {
                ISkillModule skillModule = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as ISkillModule;
                if (skillModule != null)
                {
                    skillModule.UpdateSkillModule();
                }
            }
            return false;
        }
    }

    public class HeroSkillUpgradeModel : Model
    {
        private m_hero_upgrade_skill_toc note;
        public HeroSkillUpgradeModel()
            : base()
        { }

        public override void setData(MemoryStream stream)
        {
            note = new m_hero_upgrade_skill_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, note, note.GetType());
            myDebug.ProtoLog(12008, note, 2);

            // Only the first entry of player_change is used; with an empty list neither the stat
            // record nor the player info model is created.
            if (note.player_change.Count > 0)
            {
                DC_MONEY_TYPE.DCStatLost("英雄技能", note.player_change[0]);

                GetPlayerInfoModel playerModel = new GetPlayerInfoModel();
                playerModel.setData(note.player_change[0]);
                mySingleton<MyModelManager>.Instance.AddModel(playerModel);
            }
        }

        public override bool Update()
        {
            if (note.result == (int)ServerNoticeTable.SUCCESS)
            {
                if (note.hero_change.Count > 0)
                {
                    // Skipped for an empty hero_change list, but the hero panel below is still
                    // refreshed on success.
                    mySingleton<MyHeroManager>.Instance.UpdateHeros(note.hero_change);
                }

                if (mySingleton<MyUIManager>.Instance.UI_Control != null && mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer != null)
                {
                    IHeroModule heroModule = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as IHeroModule;
                    if (heroModule != null)
                    {
                        heroModule.UpdateHeroModule();
                    }
                }
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(
                    mySingleton<MyLanguageManager>.Instance.GetServerNotice(note.result));
            }
            return false;
        }
    }
}
