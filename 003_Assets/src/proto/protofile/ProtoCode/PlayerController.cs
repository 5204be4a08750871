/*
 * Covers player profile, sign-in, client value and charge shop requests, plus the mapping from
 * their response packet types to model objects. PaketMessageHandler handles the non-charge types
 * itself and hands every other type to GetChargeModels. GetChargeModels also queues a Charge track
 * point whenever it recognizes a type. The handler then sets m_bCloseBox on any model it got back.
 * SetClientValue is the odd pair: its request passes false as Send's last argument where every
 * other method here passes true, and its response model is the only one given m_bCloseBox = false.
 */
using mypacket;
using ProtoBuf;


namespace control
{
	public class PlayerController : Controller
	{
		public PlayerController() : base(true)
		{
		}
		
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			// Defaults to true; only the SetClientValue case clears it, and charge models from the
			// default branch keep true.
			bool isCloseBox = true;
			switch (eType)
			{
			case mypacket.PacketType.GetPlayerInfo:
				model = new model.GetPlayerInfoModel();
				break;
			case mypacket.PacketType.MidasClick:
				model = new model.MidasClickModel();
				break;
			case mypacket.PacketType.MidasInfo:
				model = new model.MidasInfoModel();
				break;
			case mypacket.PacketType.PlayerChangeAvatar:
				model = new model.PlayerChangeAvatarModel();
				break;
			case mypacket.PacketType.PlayerChangeName:
				model = new model.PlayerChangeNameModel();
				break;
			case mypacket.PacketType.PlayerEnergyBuy:
				model = new model.PlayerBuyEnergyModel();
				break;
			case mypacket.PacketType.PlayerEnergyInfo:
				model = new model.PlayerEnergyInfoModel();
				break;
			case mypacket.PacketType.NEW_Sign_State:
				model = new SignInfoModel();
				break;
			case mypacket.PacketType.NEW_Sign:
				model = new SignClickModel();
				break;
			case mypacket.PacketType.NEW_Sign_Patch:
				model = new SignPatchClickModel();
				break;
			case mypacket.PacketType.NEW_Sign_Get_Treasure:
				model = new GetSignTreasureModel();
				break;
			case mypacket.PacketType.SetClientValue:
				isCloseBox = false;
				model = new model.SetClientValuesModel();
				break;
			case mypacket.PacketType.GetClientValue:
				model = new model.GetClientValuesModel();
				break;
			// Any type not listed above goes to GetChargeModels, which also returns null for types
			// it does not know.
			default:
				model = this.GetChargeModels(eType);
				break;
			}
			// The guard is needed because an unrecognized type leaves model null, so the flag is
			// written only once a model exists.
			if (model != null)
			{
				model.m_bCloseBox = isCloseBox;
			}
			return model;
		}
		
		/// <summary>
		/// A second-level switch for charge and VIP packets that returns a new model for 11 known
		/// types and null otherwise.
		/// </summary>
		private model.Model GetChargeModels(mypacket.PacketType type)
		{
			model.Model model = null;
			switch (type)
			{
			case mypacket.PacketType.ChargeShopInfo:
				model = new model.ChargeShopInfoModel();
				break;
			case mypacket.PacketType.ChargeShopBuy:
				model = new model.ChargeShopBuyModel();
				break;
			case mypacket.PacketType.ChargeState:
				model = new model.ChargeStateModel();
				break;
			case mypacket.PacketType.ChargeAccAward:
				model = new model.ChargeAccAwardModel();
				break;
			case mypacket.PacketType.ChargeContAward:
				model = new model.ChargeContAwardModel();
				break;
			case mypacket.PacketType.ChargeFirstState:
				model = new model.PlayerChargeFirstStateModel();
				break;
			case mypacket.PacketType.ChargeGetFirstAward:
				model = new model.PlayerGetChargeFirstModel();
				break;
			case mypacket.PacketType.PlayerGetVipGift:
				model = new model.VipGiftModel();
				break;
			case mypacket.PacketType.ChargeSectionAcc:
				model = new model.ChargeSectionAccModel();
				break;
			case mypacket.PacketType.ChargeSectionAcc_Award:
				model = new model.ChargeSectionAccAwardModel();
				break;
			case mypacket.PacketType.PlayerGiftCard:
				model = new model.GiftCardModel();
				break;
			}
			// Queues one Charge track point for each recognized charge packet handled, not for
			// each request sent. Unknown types queue nothing.
			if (model != null)
			{
				MyTrackPointManager.Instance.EnqueueType(TrackPointType.Charge);
			}
			return model;
		}
		
		public void GetPlayerInfo()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.GetPlayerInfo, true);
		}
		
		public void GetMidasInfo()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.MidasInfo, true);
		}
		
		public void MidasClick()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.MidasClick, true);
		}
		
		public void ChangeName(string name_new)
		{
			proto.m_player_change_name_tos request = new proto.m_player_change_name_tos();
			request.name = name_new;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.PlayerChangeName, request, true);
		}
		
		public void ChangeAvatar(int avatar_new)
		{
			proto.m_player_change_avatar_tos request = new proto.m_player_change_avatar_tos();
			request.avatar = avatar_new;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.PlayerChangeAvatar, request, true);
		}
		
		public void GetEnergyInfo()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.PlayerEnergyInfo, true);
		}
		
		public void BuyEnergy()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.PlayerEnergyBuy, true);
		}
		
		public void GetSignInfo()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.NEW_Sign_State, true);
		}
		
		public void SignClick()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.NEW_Sign, true);
		}
		
		/// <summary>
		/// Sign-in for a past day: sign_day is sent in the day field of m_player_sign_old_tos.
		/// </summary>
		public void PatchSignClick(int sign_day)
		{
			proto.m_player_sign_old_tos request = new proto.m_player_sign_old_tos();
			request.day = sign_day;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.NEW_Sign_Patch, request, true);
		}
		
		/// <summary>
		/// index is sent as treasure_id.
		/// </summary>
		public void GetSignTreasure(int index)
		{
			proto.m_player_sign_get_treasure_tos argument = new proto.m_player_sign_get_treasure_tos();
			argument.treasure_id = index;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.NEW_Sign_Get_Treasure, argument, true);
		}
		
		/// <summary>
		/// ClientValueType is sent as its int value. Unlike every other request in this class, the
		/// last Send argument is false.
		/// </summary>
		public void SetClientValue(ClientValueType ctype, int cvalue)
		{
			proto.m_player_set_client_value_tos request = new proto.m_player_set_client_value_tos();
			request.type = (int)ctype;
			request.value = cvalue;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.SetClientValue, request, false);
		}
		
		public void GetClientValue(ClientValueType ctype)
		{
			proto.m_player_get_client_value_tos request = new proto.m_player_get_client_value_tos();
			request.type = (int)ctype;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.GetClientValue, request, true);
		}
		
		public void GetChargeShopInfo()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.ChargeShopInfo, true);
		}
		
		/// <summary>
		/// mid is sent as id; orderId and checkData are strings passed through unchanged.
		/// </summary>
		public void BuyChargeShopGoods(int mid, string orderId, string checkData)
		{
			proto.m_player_charge_shop_buy_tos request = new proto.m_player_charge_shop_buy_tos();
			request.id = mid;
			request.check_data = checkData;
			request.order_id = orderId;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.ChargeShopBuy, request, true);
		}
		
		public void GetChargeState()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.ChargeState, true);
		}
		
		public void GetChargeAccAward(int award_id)
		{
			proto.m_player_charge_acc_award_tos request = new proto.m_player_charge_acc_award_tos();
			request.id = award_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.ChargeAccAward, request, true);
		}
		
		public void GetChargeContAward(int award_id)
		{
			proto.m_player_charge_cont_award_tos request = new proto.m_player_charge_cont_award_tos();
			request.id = award_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.ChargeContAward, request, true);
		}
		
		public void GetFirstChargeState()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.ChargeFirstState, true);
		}
		
		public void GetFirstChargeAward()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.ChargeGetFirstAward, true);
		}
		
		public void GetVipGift()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.PlayerGetVipGift, true);
		}
		
		public void GetSectionChargeAcc()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.ChargeSectionAcc, true);
		}
		
		public void GetSectionChargeAccAward()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.ChargeSectionAcc_Award, true);
		}
		
		/// <summary>
		/// The card string is sent as given; a null or empty card_id is not checked here.
		/// </summary>
		public void GetGiftCard(string card_id)
		{
			proto.m_player_gift_card_tos tp = new proto.m_player_gift_card_tos();
			tp.card = card_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.PlayerGiftCard, tp, true);
		}
	}
}
