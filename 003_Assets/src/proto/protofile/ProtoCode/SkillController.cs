/*
 * Handles hero skill upgrades and skill point purchases. UpgradeHeroSkill sends the hero and skill
 * ids, and BuyHeroSkillPoint sends a bare packet. The handler maps those two packet types to new
 * models and returns null for any other.
 */
using mypacket;
using ProtoBuf;


namespace control
{
	public class SkillController : Controller
	{
		public SkillController() : base(true)
		{
		}
		
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			switch (eType)
			{
			case mypacket.PacketType.HeroUpgradeSkill:
				model = new model.HeroSkillUpgradeModel();
				break;
			case mypacket.PacketType.HeroBuySkillPoint:
				model = new model.HeroBuySkillPointModel();
				break;
			}
			return model;
		}
		
		public void UpgradeHeroSkill(int heroId, int skillId)
		{
			proto.m_hero_upgrade_skill_tos request = new proto.m_hero_upgrade_skill_tos();
			request.hero_id = heroId;
			request.skill_id = skillId;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.HeroUpgradeSkill, request, true);
		}
		
		public void BuyHeroSkillPoint()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.HeroBuySkillPoint, true);
		}
	}
}
