/*
 * Writes a MessageBody envelope to a protobuf-net ProtoWriter as a series of optional,
 * length-delimited sub-messages. Write first rejects any instance whose runtime type is not
 * exactly MessageBody. It then checks each member in ascending field-number order, and for every
 * non-null one it writes the field key, opens a sub-item, passes the nested object to the Write
 * overload for its type, and closes the sub-item so its length is recorded. Any number of members
 * may be set in one envelope, and every non-null one is written. Extension data stored on the
 * object is appended after all known fields.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class EldaNor : TypeModel
{
   /// <summary>
   /// Writes only the body of obj, never its own key or length. A caller that nests this envelope
   /// inside another message must already have written the header and opened a sub-item, exactly as
   /// this method does for each of its members. obj must not be null, because GetType is called on
   /// it before anything else happens.
   /// </summary>
   private static void Write(global::com.belnera.smash.proto.MessageBody obj, ProtoBuf.ProtoWriter dest)
	{
		// Casting to object makes this a reference comparison of Type instances, which works
		// because each runtime type has a single Type object. A derived instance therefore throws
		// through ThrowUnexpectedSubtype before any byte reaches dest, instead of being written
		// with only the MessageBody fields. A plain MessageBody passes and falls through to the
		// field checks.
		if((object)obj.GetType()!=typeof(global::com.belnera.smash.proto.MessageBody))ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.MessageBody), obj.GetType());
		// One token serves every member because each StartSubItem is closed by its EndSubItem
		// before the next member's block begins, so at most one sub-item is open at this level.
		// Adding a block that opens a second sub-item before closing the first would need its own
		// token.
		SubItemToken st;
		// A null member means the field is absent: no key and no length are written, and a reader
		// sees nothing for field 1. This is the only test made, so a non-null but empty request
		// object is still written.
		if (obj.version_req != null)
		{
		    // WireType.String is protobuf wire type 2 (length-delimited). The key is the field
		    // number shifted left three bits, OR'd with the wire type. Field 1 gives (1 << 3) | 2
		    // = 10, which fits in the single byte 0x0A.
		    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
		    // StartSubItem reads the wire type just set by WriteFieldHeader to decide how to frame
		    // the nested data, so the header call must come first. The instance is passed in so
		    // the writer can track the object being nested.
		    st = ProtoWriter.StartSubItem(obj.version_req, dest);
				// The compiler picks the Write overload from the static type of the member, so
				// each member type needs its own overload on EldaNor. Whatever that overload emits
				// becomes the payload of field 1.
				Write(obj.version_req, dest);
				// EndSubItem goes back and fills in the byte length of everything written since
				// StartSubItem. For example, a nested body of 200 bytes gets the varint length
				// 0xC8 0x01: the low seven bits 72 with the continuation bit set, then 1. Skipping
				// this call would leave the length unset and the framing of later fields wrong.
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.version_rsp != null)
		{
		    // Field 2 gives the key (2 << 3) | 2 = 18, which is 0x12. Both version members can be
		    // non-null at once, and then both are written one after the other.
		    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.version_rsp, dest);
				Write(obj.version_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.encrypted_data != null)
		{
		    // Field 5 gives the key 42, or 0x2A. This method never writes field numbers 3 and 4.
		    ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.encrypted_data, dest);
				Write(obj.encrypted_data, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.loginReq != null)
		{
		    // Field 13 gives the key 106, or 0x6A. Field numbers 6 through 12 are never written by
		    // this method.
		    ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.loginReq, dest);
				Write(obj.loginReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.loginRsp != null)
		{
		    ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.loginRsp, dest);
				Write(obj.loginRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if(obj.loginSmartReq != null)
		{
		    // Field 15 gives 122 (0x7A), the last key that fits in one byte. From field 16 on,
		    // every key in this method takes two bytes.
		    ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.loginSmartReq, dest);
				Write(obj.loginSmartReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if(obj.loginSmartRsp != null)
		{
		    // Field 16 gives 130. That exceeds 127, so the varint splits into 0x82 (low seven bits
		    // 2, plus the continuation bit) and then 0x01.
		    ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.loginSmartRsp, dest);
				Write(obj.loginSmartRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}

		//Social
		if(obj.loginSocialBindingReq != null)
		{
		    // Field 51 gives the key 410, written as 0x9A 0x03: the low seven bits are 26, and 410
		    // >> 7 is 3.
		    ProtoWriter.WriteFieldHeader(51, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.loginSocialBindingReq, dest);
				Write(obj.loginSocialBindingReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if(obj.loginSocialBindingRsp != null)
		{
		    ProtoWriter.WriteFieldHeader(52, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.loginSocialBindingRsp, dest);
				Write(obj.loginSocialBindingRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if(obj.loginPlatformBindingReq != null)
		{
		    ProtoWriter.WriteFieldHeader(53, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.loginPlatformBindingReq, dest);
				Write(obj.loginPlatformBindingReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if(obj.loginPlatformBindingRsp != null)
		{
		    ProtoWriter.WriteFieldHeader(54, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.loginPlatformBindingRsp, dest);
				Write(obj.loginPlatformBindingRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if(obj.loginLinkcodeRsp != null)
		{
		    // Field 56 carries only a response member, and the paired submit request uses 57.
		    // Field numbers 55 and 58 are never written here.
		    ProtoWriter.WriteFieldHeader(56, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.loginLinkcodeRsp, dest);
				Write(obj.loginLinkcodeRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if(obj.loginLinkcodeSubmitReq != null)
		{
		    ProtoWriter.WriteFieldHeader(57, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.loginLinkcodeSubmitReq, dest);
				Write(obj.loginLinkcodeSubmitReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if(obj.loginUserDeletereq != null)
		{
		    // Field 59 is the last in the 51 to 59 range. Only the request member exists for it in
		    // this envelope.
		    ProtoWriter.WriteFieldHeader(59, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.loginUserDeletereq, dest);
				Write(obj.loginUserDeletereq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}

		if(obj.SyncMessageIdRsp !=null)
		{
		    // Field 80 gives the key 642, written as 0x82 0x05. Only the response member of this
		    // pair is written by this method.
		    ProtoWriter.WriteFieldHeader(80, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.SyncMessageIdRsp, dest);
				Write(obj.SyncMessageIdRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}


		if (obj.gp_user_data_rep != null)
		{
		    // Field 101 starts the block whose members are mostly request/response pairs on
		    // consecutive numbers. Its key is 810, written as 0xAA 0x06.
		    ProtoWriter.WriteFieldHeader(101, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_user_data_rep, dest);
				Write(obj.gp_user_data_rep, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_user_data_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(102, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_user_data_rsp, dest);
				Write(obj.gp_user_data_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_user_data_store_req != null)
		{
		    // Field 103 has no response member here. Numbers 104 to 106, 108 and 113 are skipped
		    // in this block, so a new member must take a free number and not reuse one already
		    // listed.
		    ProtoWriter.WriteFieldHeader(103, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_user_data_store_req, dest);
				Write(obj.gp_user_data_store_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_character_create_req != null)
		{
		    ProtoWriter.WriteFieldHeader(107, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_character_create_req, dest);
				Write(obj.gp_character_create_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_commit_fight_req != null)
		{
		    // Field 109 gives the key 874, written as 0xEA 0x06. A non-null request with no fields
		    // set still produces those two bytes followed by the length byte 0x00.
		    ProtoWriter.WriteFieldHeader(109, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_commit_fight_req, dest);
				Write(obj.gp_commit_fight_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_commit_fight_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(110, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_commit_fight_rsp, dest);
				Write(obj.gp_commit_fight_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_select_icon_req != null)
		{
		    ProtoWriter.WriteFieldHeader(111, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_select_icon_req, dest);
				Write(obj.gp_select_icon_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_select_icon_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(112, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_select_icon_rsp, dest);
				Write(obj.gp_select_icon_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_user_data_update_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(114, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_user_data_update_rsp, dest);
				Write(obj.gp_user_data_update_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_unlock_combo_req != null)
		{
		    ProtoWriter.WriteFieldHeader(115, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_unlock_combo_req, dest);
				Write(obj.gp_unlock_combo_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_unlock_combo_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(116, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_unlock_combo_rsp, dest);
				Write(obj.gp_unlock_combo_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_friend_judge_req != null)
		{
		    // Fields 135 and 136 form a pair. Numbers 117 through 134 are not written by this
		    // method.
		    ProtoWriter.WriteFieldHeader(135, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_friend_judge_req, dest);
				Write(obj.gp_friend_judge_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_friend_judge_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(136, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_friend_judge_rsp, dest);
				Write(obj.gp_friend_judge_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_item_use_req != null)
		{
		    // Fields 151 to 160 are request/response pairs in which the request always has the odd
		    // number and the response the next even number.
		    ProtoWriter.WriteFieldHeader(151, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_item_use_req, dest);
				Write(obj.gp_item_use_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_item_use_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(152, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_item_use_rsp, dest);
				Write(obj.gp_item_use_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_item_buy_req != null)
		{
		    ProtoWriter.WriteFieldHeader(153, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_item_buy_req, dest);
				Write(obj.gp_item_buy_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_item_buy_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(154, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_item_buy_rsp, dest);
				Write(obj.gp_item_buy_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_item_sell_req != null)
		{
		    ProtoWriter.WriteFieldHeader(155, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_item_sell_req, dest);
				Write(obj.gp_item_sell_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_item_sell_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(156, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_item_sell_rsp, dest);
				Write(obj.gp_item_sell_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_email_item_req != null)
		{
		    ProtoWriter.WriteFieldHeader(157, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_email_item_req, dest);
				Write(obj.gp_email_item_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_email_item_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(158, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_email_item_rsp, dest);
				Write(obj.gp_email_item_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_amazon_purchase_req != null)
		{
		    ProtoWriter.WriteFieldHeader(159, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_amazon_purchase_req, dest);
				Write(obj.gp_amazon_purchase_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_amazon_purchase_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(160, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_amazon_purchase_rsp, dest);
				Write(obj.gp_amazon_purchase_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_change_character_name_req != null)
		{
		    // Fields 163 and 164 form a pair. Numbers 161 and 162 are not written here.
		    ProtoWriter.WriteFieldHeader(163, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_change_character_name_req, dest);
				Write(obj.gp_change_character_name_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_change_character_name_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(164, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_change_character_name_rsp, dest);
				Write(obj.gp_change_character_name_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_garrelin_purchase_req != null)
		{
		    ProtoWriter.WriteFieldHeader(167, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_garrelin_purchase_req, dest);
				Write(obj.gp_garrelin_purchase_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_garrelin_purchase_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(168, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_garrelin_purchase_rsp, dest);
				Write(obj.gp_garrelin_purchase_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_shop_rsp != null)
		{
		    // Field 172 has only a response member, and the pairs from 173 to 190 again put the
		    // request on the odd number.
		    ProtoWriter.WriteFieldHeader(172, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_shop_rsp, dest);
				Write(obj.gp_shop_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_tank_use_req != null)
		{
		    ProtoWriter.WriteFieldHeader(173, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_tank_use_req, dest);
				Write(obj.gp_tank_use_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_tank_use_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(174, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_tank_use_rsp, dest);
				Write(obj.gp_tank_use_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_guardian_keeper_req != null)
		{
		    ProtoWriter.WriteFieldHeader(175, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_guardian_keeper_req, dest);
				Write(obj.gp_guardian_keeper_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_guardian_keeper_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(176, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_guardian_keeper_rsp, dest);
				Write(obj.gp_guardian_keeper_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_slot_buy_req != null)
		{
		    ProtoWriter.WriteFieldHeader(177, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_slot_buy_req, dest);
				Write(obj.gp_slot_buy_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_slot_buy_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(178, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_slot_buy_rsp, dest);
				Write(obj.gp_slot_buy_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_slot_clear_req != null)
		{
		    ProtoWriter.WriteFieldHeader(179, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_slot_clear_req, dest);
				Write(obj.gp_slot_clear_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_slot_clear_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(180, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_slot_clear_rsp, dest);
				Write(obj.gp_slot_clear_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpLeaderboardJockeyReq != null)
		{
		    // The member names in this stretch use a different casing style, but they are written
		    // the same way as every other member. Field 181 gives the key 1450, written as 0xAA
		    // 0x0B.
		    ProtoWriter.WriteFieldHeader(181, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpLeaderboardJockeyReq, dest);
				Write(obj.gpLeaderboardJockeyReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpLeaderboardJockeyRsp != null)
		{
		    ProtoWriter.WriteFieldHeader(182, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpLeaderboardJockeyRsp, dest);
				Write(obj.gpLeaderboardJockeyRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpLeaderboardAniformReq != null)
		{
		    ProtoWriter.WriteFieldHeader(183, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpLeaderboardAniformReq, dest);
				Write(obj.gpLeaderboardAniformReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpLeaderboardAniformRsp != null)
		{
		    ProtoWriter.WriteFieldHeader(184, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpLeaderboardAniformRsp, dest);
				Write(obj.gpLeaderboardAniformRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpBagUnlockReq != null)
		{
		    ProtoWriter.WriteFieldHeader(185, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpBagUnlockReq, dest);
				Write(obj.gpBagUnlockReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpBagUnlockRsp != null)
		{
		    ProtoWriter.WriteFieldHeader(186, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpBagUnlockRsp, dest);
				Write(obj.gpBagUnlockRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpSkinBuyReq != null)
		{
		    ProtoWriter.WriteFieldHeader(187, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpSkinBuyReq, dest);
				Write(obj.gpSkinBuyReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpSkinBuyRsp != null)
		{
		    ProtoWriter.WriteFieldHeader(188, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpSkinBuyRsp, dest);
				Write(obj.gpSkinBuyRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpSkinEquipReq != null)
		{
		    ProtoWriter.WriteFieldHeader(189, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpSkinEquipReq, dest);
				Write(obj.gpSkinEquipReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpSkinEquipRsp != null)
		{
		    ProtoWriter.WriteFieldHeader(190, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpSkinEquipRsp, dest);
				Write(obj.gpSkinEquipRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpFeedbackReq != null)
		{
		    // Field 191 has only a request member, and field 192 is never written. The pairs then
		    // resume at 193.
		    ProtoWriter.WriteFieldHeader(191, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpFeedbackReq, dest);
				Write(obj.gpFeedbackReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpAchievementTagReq != null)
		{
		    ProtoWriter.WriteFieldHeader(193, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpAchievementTagReq, dest);
				Write(obj.gpAchievementTagReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpAchievementTagRsp != null)
		{
		    ProtoWriter.WriteFieldHeader(194, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpAchievementTagRsp, dest);
				Write(obj.gpAchievementTagRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpReviveReq != null)
		{
		    ProtoWriter.WriteFieldHeader(195, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpReviveReq, dest);
				Write(obj.gpReviveReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpReviveRsp != null)
		{
		    ProtoWriter.WriteFieldHeader(196, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpReviveRsp, dest);
				Write(obj.gpReviveRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpAchievementRewardReq != null)
		{
		    ProtoWriter.WriteFieldHeader(197, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpAchievementRewardReq, dest);
				Write(obj.gpAchievementRewardReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpAchievementRewardRsp != null)
		{
		    ProtoWriter.WriteFieldHeader(198, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpAchievementRewardRsp, dest);
				Write(obj.gpAchievementRewardRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpDailyRewardReq != null)
		{
		    ProtoWriter.WriteFieldHeader(199, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpDailyRewardReq, dest);
				Write(obj.gpDailyRewardReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpDailyRewardRsp != null)
		{
		    // Field 200 gives the key 1602, written as 0xC2 0x0C: the low seven bits are 66, and
		    // 1602 >> 7 is 12.
		    ProtoWriter.WriteFieldHeader(200, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpDailyRewardRsp, dest);
				Write(obj.gpDailyRewardRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_list_character_req != null)
		{
		    ProtoWriter.WriteFieldHeader(201, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_list_character_req, dest);
				Write(obj.gp_list_character_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_list_character_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(202, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_list_character_rsp, dest);
				Write(obj.gp_list_character_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_character_data_req != null)
		{
		    ProtoWriter.WriteFieldHeader(203, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_character_data_req, dest);
				Write(obj.gp_character_data_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_character_data_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(204, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_character_data_rsp, dest);
				Write(obj.gp_character_data_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpFreeGiftRsp != null)
		{
		    // Field 206 has only a response member. Numbers 205 and 210 through 299 are not
		    // written by this method.
		    ProtoWriter.WriteFieldHeader(206, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpFreeGiftRsp, dest);
				Write(obj.gpFreeGiftRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_new_list_character_req != null)
		{
		    ProtoWriter.WriteFieldHeader(207, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_new_list_character_req, dest);
				Write(obj.gp_new_list_character_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_new_list_character_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(208, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_new_list_character_rsp, dest);
				Write(obj.gp_new_list_character_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpDebugCharacterDataReq != null)
		{
		    ProtoWriter.WriteFieldHeader(209, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpDebugCharacterDataReq, dest);
				Write(obj.gpDebugCharacterDataReq, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_message_rsp != null)
		{
		    // Field 300 gives the key 2402, written as 0xE2 0x12. Fields 300, 301 and 303 each
		    // carry a single member with no paired counterpart here.
		    ProtoWriter.WriteFieldHeader(300, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_message_rsp, dest);
				Write(obj.gp_message_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_Play_Time_req != null)
		{
		    ProtoWriter.WriteFieldHeader(301, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_Play_Time_req, dest);
				Write(obj.gp_Play_Time_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_trigger_flags_req != null)
		{
		    ProtoWriter.WriteFieldHeader(303, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_trigger_flags_req, dest);
				Write(obj.gp_trigger_flags_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.payment_query_req != null)
		{
		    // Fields 401 and 402 form a request/response pair. The gap up to 501 is never written.
		    ProtoWriter.WriteFieldHeader(401, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.payment_query_req, dest);
				Write(obj.payment_query_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.payment_query_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(402, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.payment_query_rsp, dest);
				Write(obj.payment_query_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}

		if (obj.lb_create_req != null)
		{
		    // The 501 to 507 block uses only odd numbers, and every member in it is a request.
		    ProtoWriter.WriteFieldHeader(501, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.lb_create_req, dest);
				Write(obj.lb_create_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.lb_update_req != null)
		{
		    ProtoWriter.WriteFieldHeader(503, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.lb_update_req, dest);
				Write(obj.lb_update_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.lb_update_user_name_req != null)
		{
		    ProtoWriter.WriteFieldHeader(505, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.lb_update_user_name_req, dest);
				Write(obj.lb_update_user_name_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.lb_delete_ladder_req != null)
		{
		    ProtoWriter.WriteFieldHeader(507, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.lb_delete_ladder_req, dest);
				Write(obj.lb_delete_ladder_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}

		if (obj.gp_mission_request_req != null)
		{
		    // Fields 550 to 557 alternate request then response, with the request on the even
		    // number, the opposite of the 151 to 200 block.
		    ProtoWriter.WriteFieldHeader(550, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_mission_request_req, dest);
				Write(obj.gp_mission_request_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_mission_request_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(551, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_mission_request_rsp, dest);
				Write(obj.gp_mission_request_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_mission_commit_progress_req != null)
		{
		    ProtoWriter.WriteFieldHeader(552, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_mission_commit_progress_req, dest);
				Write(obj.gp_mission_commit_progress_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_mission_commit_progress_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(553, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_mission_commit_progress_rsp, dest);
				Write(obj.gp_mission_commit_progress_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_mission_reward_req != null)
		{
		    ProtoWriter.WriteFieldHeader(554, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_mission_reward_req, dest);
				Write(obj.gp_mission_reward_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_mission_reward_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(555, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_mission_reward_rsp, dest);
				Write(obj.gp_mission_reward_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_mission_check_req != null)
		{
		    ProtoWriter.WriteFieldHeader(556, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_mission_check_req, dest);
				Write(obj.gp_mission_check_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_mission_check_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(557, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_mission_check_rsp, dest);
				Write(obj.gp_mission_check_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}

		if (obj.gp_festival_req != null)
		{
		    // Fields 560 and 561 follow the same even-request pattern. Numbers 558 and 559 are not
		    // written.
		    ProtoWriter.WriteFieldHeader(560, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_festival_req, dest);
				Write(obj.gp_festival_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_festival_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(561, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_festival_rsp, dest);
				Write(obj.gp_festival_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_shop_entrycount_req != null)
		{
		    // Field 601 has only a request member. Field 602 is skipped, and pairs resume at 603
		    // with the request on the odd number.
		    ProtoWriter.WriteFieldHeader(601, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_shop_entrycount_req, dest);
				Write(obj.gp_shop_entrycount_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_pit_fight_req != null)
		{
		    ProtoWriter.WriteFieldHeader(603, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_pit_fight_req, dest);
				Write(obj.gp_pit_fight_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_pit_fight_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(604, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_pit_fight_rsp, dest);
				Write(obj.gp_pit_fight_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_skill_tree_add_point_req != null)
		{
		    ProtoWriter.WriteFieldHeader(605, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_skill_tree_add_point_req, dest);
				Write(obj.gp_skill_tree_add_point_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_skill_tree_add_point_rsp != null)
		{
		    ProtoWriter.WriteFieldHeader(606, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_skill_tree_add_point_rsp, dest);
				Write(obj.gp_skill_tree_add_point_rsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_user_event_flag_req != null)
		{
		    ProtoWriter.WriteFieldHeader(607, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_user_event_flag_req, dest);
				Write(obj.gp_user_event_flag_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gpToturialDataRsp != null)
		{
		    // Field 610 has only a response member, and the member name is used exactly as it is
		    // declared.
		    ProtoWriter.WriteFieldHeader(610, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gpToturialDataRsp, dest);
				Write(obj.gpToturialDataRsp, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gp_user_tutorial_flag_req != null)
		{
		    // Field 611 is the highest number written. Its key is 4890, written as 0x9A 0x26. Keys
		    // stay at two bytes up to field 2047, whose key is 16378, so every key in this method
		    // is one or two bytes.
		    ProtoWriter.WriteFieldHeader(611, WireType.String, dest);
		    st = ProtoWriter.StartSubItem(obj.gp_user_tutorial_flag_req, dest);
				Write(obj.gp_user_tutorial_flag_req, dest);
				ProtoWriter.EndSubItem(st, dest);
		}
		// This call accepts only an IExtensible, so MessageBody implements that interface. Fields
		// kept on the object from an earlier read, including ones this method does not know, are
		// written back after all the known fields, which lets them survive a read-then-write round
		// trip. Because a protobuf reader merges repeated occurrences of a singular message field,
		// extension data that repeats one of the numbers above would be merged into that member.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
}
