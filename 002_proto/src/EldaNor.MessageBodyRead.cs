/*
 * Reads one MessageBody from a protobuf stream with protobuf-net's ProtoReader. The single static
 * Read loops over the field headers of the current message. Each known field number maps to one
 * embedded-message member: it is read as a bounded sub-item by the Read overload for that member's
 * type and stored back on the body. Unknown numbers are kept as extension data on the body rather
 * than dropped. The body is created lazily, on the first field or at the end if none came, and
 * each new instance is announced to the reader through NoteObject.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EldaNor : TypeModel {
 /// <summary>
 /// Returns obj filled in from reader, or a new MessageBody when obj is null, so the result is
 /// never null. Passing an existing body merges into it. Members whose fields are absent keep their
 /// values. Members whose fields appear have their current value handed to the matching Read
 /// overload. Nothing in this method clears a member, so one stream can set several payload members
 /// on the same body. Reading ends when ReadFieldHeader reports no further field in the current
 /// scope.
 /// </summary>
 private static com.belnera.smash.proto.MessageBody Read(com.belnera.smash.proto.MessageBody obj, ProtoReader reader) {
  // Holds the number of the field just read, not the whole key: the wire-type bits are already
  // split off by ReadFieldHeader.
  int field;
  // ReadFieldHeader yields 0 at the end of the input or of the enclosing sub-item, which stops the
  // loop. For input bytes 0A 00 it yields 1 once, then 0.
  while ((field = reader.ReadFieldHeader()) > 0) {
   // Declared once per loop pass and shared by every case. It only carries the position returned
   // by StartSubItem until the matching EndSubItem call.
   SubItemToken token;
   switch (field) {
    // Field 1 arrives with key byte 0A (1*8+2 = 10, length-delimited) and fills version_req.
    // Numbers 3 and 4 have no case and fall to default.
    case 1:
     // The body is made only when the first field shows up. That is why the same null check is
     // repeated in every case: whichever field comes first creates it, and all later cases find
     // obj already set.
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp = new com.belnera.smash.proto.MessageBody();
      // Registers the new instance with the reader before any of its children are read.
      // Reference-tracked data met inside the children can then resolve back to this body.
      ProtoReader.NoteObject(tmp, reader);
      obj = tmp;
     }
     // Reads the sub-item's length prefix (or group start) and limits the reader to that span. The
     // nested Read therefore sees its own ReadFieldHeader return 0 at the span's end instead of
     // running into the next body field.
     token = ProtoReader.StartSubItem(reader);
     // Passes the member's current value, not a fresh object. A second field 1 in the same stream
     // is then read on top of the first, in line with protobuf merge rules for repeated embedded
     // messages.
     com.belnera.smash.proto.VersionReq tmp360 = obj.version_req;
     // Overload resolution by the static type of tmp360 picks the VersionReq reader. Changing the
     // member's type changes which Read runs here.
     com.belnera.smash.proto.VersionReq tmp360_ = Read(tmp360, reader);
     // Must pair with the token from StartSubItem and come after the nested read. It checks the
     // span was consumed and restores the outer limit. Without it the loop would keep reading
     // inside the inner bound.
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.VersionReq tmp0 = tmp360_;
     // A null result leaves the existing member untouched instead of wiping it.
     if (tmp0 != null) {
      obj.version_req = tmp0;
     }
     // Goes back to the while condition to fetch the next header. No field falls through to
     // another case.
     continue;
    // Field 2 (key 12 hex) fills version_rsp. By now obj is non-null if field 1 came first, so the
    // creation branch below is skipped. Field order in the stream does not matter.
    case 2:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp1 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp1, reader);
      obj = tmp1;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.VersionRsp tmp361 = obj.version_rsp;
     com.belnera.smash.proto.VersionRsp tmp361_ = Read(tmp361, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.VersionRsp tmp2 = tmp361_;
     if (tmp2 != null) {
      obj.version_rsp = tmp2;
     }
     continue;
    // Field 5, key 2A (5*8+2 = 42), fills encrypted_data. Its bytes are handed to the
    // EncryptedData reader exactly as framed here, with no transformation in this method.
    case 5:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp3 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp3, reader);
      obj = tmp3;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.EncryptedData tmp362 = obj.encrypted_data;
     com.belnera.smash.proto.EncryptedData tmp362_ = Read(tmp362, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.EncryptedData tmp4 = tmp362_;
     if (tmp4 != null) {
      obj.encrypted_data = tmp4;
     }
     continue;
    // Field 13, key 6A (106), fills loginReq. Numbers 6 to 12 have no case and are kept as
    // extension data.
    case 13:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp5 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp5, reader);
      obj = tmp5;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.LoginReq tmp363 = obj.loginReq;
     com.belnera.smash.proto.LoginReq tmp363_ = Read(tmp363, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.LoginReq tmp6 = tmp363_;
     if (tmp6 != null) {
      obj.loginReq = tmp6;
     }
     continue;
    // Field 14, key 72 (114), fills loginRsp, merging into any loginRsp already on a body that was
    // passed in.
    case 14:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp7 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp7, reader);
      obj = tmp7;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.LoginRsp tmp364 = obj.loginRsp;
     com.belnera.smash.proto.LoginRsp tmp364_ = Read(tmp364, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.LoginRsp tmp8 = tmp364_;
     if (tmp8 != null) {
      obj.loginRsp = tmp8;
     }
     continue;
    // Field 15, key 7A (122), fills loginSmartReq. This is the last field number whose key fits in
    // one byte.
    case 15:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp9 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp9, reader);
      obj = tmp9;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.LoginSmartReq tmp365 = obj.loginSmartReq;
     com.belnera.smash.proto.LoginSmartReq tmp365_ = Read(tmp365, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.LoginSmartReq tmp10 = tmp365_;
     if (tmp10 != null) {
      obj.loginSmartReq = tmp10;
     }
     continue;
    // Field 16 fills loginSmartRsp. Its key 130 needs two varint bytes, 82 01 (130 & 127 = 2 with
    // the high bit set, then 130 >> 7 = 1).
    case 16:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp11 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp11, reader);
      obj = tmp11;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.LoginSmartRsp tmp366 = obj.loginSmartRsp;
     com.belnera.smash.proto.LoginSmartRsp tmp366_ = Read(tmp366, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.LoginSmartRsp tmp12 = tmp366_;
     if (tmp12 != null) {
      obj.loginSmartRsp = tmp12;
     }
     continue;
    // Field 51, key 410 as bytes 9A 03 (410 = 3*128 + 26), fills loginSocialBindingReq. Numbers 17
    // to 50 go to default.
    case 51:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp13 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp13, reader);
      obj = tmp13;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.LoginSocialBindingReq tmp367 = obj.loginSocialBindingReq;
     com.belnera.smash.proto.LoginSocialBindingReq tmp367_ = Read(tmp367, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.LoginSocialBindingReq tmp14 = tmp367_;
     if (tmp14 != null) {
      obj.loginSocialBindingReq = tmp14;
     }
     continue;
    // Field 52, key 418 as A2 03, fills loginSocialBindingRsp.
    case 52:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp15 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp15, reader);
      obj = tmp15;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.LoginSocialBindingRsp tmp368 = obj.loginSocialBindingRsp;
     com.belnera.smash.proto.LoginSocialBindingRsp tmp368_ = Read(tmp368, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.LoginSocialBindingRsp tmp16 = tmp368_;
     if (tmp16 != null) {
      obj.loginSocialBindingRsp = tmp16;
     }
     continue;
    // Field 53, key 426 as AA 03, fills loginPlatformBindingReq.
    case 53:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp17 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp17, reader);
      obj = tmp17;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.LoginPlatformBindingReq tmp369 = obj.loginPlatformBindingReq;
     com.belnera.smash.proto.LoginPlatformBindingReq tmp369_ = Read(tmp369, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.LoginPlatformBindingReq tmp18 = tmp369_;
     if (tmp18 != null) {
      obj.loginPlatformBindingReq = tmp18;
     }
     continue;
    // Field 54, key 434 as B2 03, fills loginPlatformBindingRsp. Number 55 has no case.
    case 54:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp19 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp19, reader);
      obj = tmp19;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.LoginPlatformBindingRsp tmp370 = obj.loginPlatformBindingRsp;
     com.belnera.smash.proto.LoginPlatformBindingRsp tmp370_ = Read(tmp370, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.LoginPlatformBindingRsp tmp20 = tmp370_;
     if (tmp20 != null) {
      obj.loginPlatformBindingRsp = tmp20;
     }
     continue;
    // Field 56, key 450 as C2 03, fills loginLinkcodeRsp, which is of type LoginLinkcodeRsp.
    case 56:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp21 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp21, reader);
      obj = tmp21;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.LoginLinkcodeRsp tmp371 = obj.loginLinkcodeRsp;
     com.belnera.smash.proto.LoginLinkcodeRsp tmp371_ = Read(tmp371, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.LoginLinkcodeRsp tmp22 = tmp371_;
     if (tmp22 != null) {
      obj.loginLinkcodeRsp = tmp22;
     }
     continue;
    // Field 57, key 458 as CA 03, fills loginLinkcodeSubmitReq. Number 58 has no case.
    case 57:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp23 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp23, reader);
      obj = tmp23;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.LoginLinkcodeSubmitReq tmp372 = obj.loginLinkcodeSubmitReq;
     com.belnera.smash.proto.LoginLinkcodeSubmitReq tmp372_ = Read(tmp372, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.LoginLinkcodeSubmitReq tmp24 = tmp372_;
     if (tmp24 != null) {
      obj.loginLinkcodeSubmitReq = tmp24;
     }
     continue;
    // Field 59, key 474 as DA 03, fills the member loginUserDeletereq with a LoginUserDeleteReq.
    case 59:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp25 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp25, reader);
      obj = tmp25;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.LoginUserDeleteReq tmp373 = obj.loginUserDeletereq;
     com.belnera.smash.proto.LoginUserDeleteReq tmp373_ = Read(tmp373, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.LoginUserDeleteReq tmp26 = tmp373_;
     if (tmp26 != null) {
      obj.loginUserDeletereq = tmp26;
     }
     continue;
    // Field 80, key 642 as 82 05 (642 = 5*128 + 2), fills the member named SyncMessageIdRsp, whose
    // type has the same name. Numbers 60 to 79 go to default.
    case 80:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp27 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp27, reader);
      obj = tmp27;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.SyncMessageIdRsp tmp374 = obj.SyncMessageIdRsp;
     com.belnera.smash.proto.SyncMessageIdRsp tmp374_ = Read(tmp374, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.SyncMessageIdRsp tmp28 = tmp374_;
     if (tmp28 != null) {
      obj.SyncMessageIdRsp = tmp28;
     }
     continue;
    // Field 101, key 810 as AA 06 (810 = 6*128 + 42), stores a GpUserDataReq in the member
    // gp_user_data_rep. Numbers 81 to 100 go to default.
    case 101:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp29 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp29, reader);
      obj = tmp29;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpUserDataReq tmp375 = obj.gp_user_data_rep;
     com.belnera.smash.proto.GpUserDataReq tmp375_ = Read(tmp375, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpUserDataReq tmp30 = tmp375_;
     if (tmp30 != null) {
      obj.gp_user_data_rep = tmp30;
     }
     continue;
    // Field 102, key 818 as B2 06, fills gp_user_data_rsp.
    case 102:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp31 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp31, reader);
      obj = tmp31;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpUserDataRsp tmp376 = obj.gp_user_data_rsp;
     com.belnera.smash.proto.GpUserDataRsp tmp376_ = Read(tmp376, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpUserDataRsp tmp32 = tmp376_;
     if (tmp32 != null) {
      obj.gp_user_data_rsp = tmp32;
     }
     continue;
    // Field 103, key 826 as BA 06, fills gp_user_data_store_req. Numbers 104 to 106 have no case.
    case 103:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp33 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp33, reader);
      obj = tmp33;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpUserDataStoreReq tmp377 = obj.gp_user_data_store_req;
     com.belnera.smash.proto.GpUserDataStoreReq tmp377_ = Read(tmp377, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpUserDataStoreReq tmp34 = tmp377_;
     if (tmp34 != null) {
      obj.gp_user_data_store_req = tmp34;
     }
     continue;
    // Field 107, key 858 as DA 06, fills gp_character_create_req. Number 108 goes to default.
    case 107:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp35 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp35, reader);
      obj = tmp35;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpCharacterCreateReq tmp378 = obj.gp_character_create_req;
     com.belnera.smash.proto.GpCharacterCreateReq tmp378_ = Read(tmp378, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpCharacterCreateReq tmp36 = tmp378_;
     if (tmp36 != null) {
      obj.gp_character_create_req = tmp36;
     }
     continue;
    // Field 109, key 874 as EA 06, fills gp_commit_fight_req.
    case 109:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp37 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp37, reader);
      obj = tmp37;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpCommitFightReq tmp379 = obj.gp_commit_fight_req;
     com.belnera.smash.proto.GpCommitFightReq tmp379_ = Read(tmp379, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpCommitFightReq tmp38 = tmp379_;
     if (tmp38 != null) {
      obj.gp_commit_fight_req = tmp38;
     }
     continue;
    // Field 110, key 882 as F2 06, fills gp_commit_fight_rsp.
    case 110:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp39 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp39, reader);
      obj = tmp39;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpCommitFightRsp tmp380 = obj.gp_commit_fight_rsp;
     com.belnera.smash.proto.GpCommitFightRsp tmp380_ = Read(tmp380, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpCommitFightRsp tmp40 = tmp380_;
     if (tmp40 != null) {
      obj.gp_commit_fight_rsp = tmp40;
     }
     continue;
    // Field 111, key 890 as FA 06, fills gp_select_icon_req.
    case 111:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp41 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp41, reader);
      obj = tmp41;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpSelectIconReq tmp381 = obj.gp_select_icon_req;
     com.belnera.smash.proto.GpSelectIconReq tmp381_ = Read(tmp381, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpSelectIconReq tmp42 = tmp381_;
     if (tmp42 != null) {
      obj.gp_select_icon_req = tmp42;
     }
     continue;
    // Field 112, key 898 as 82 07 (898 = 7*128 + 2), fills gp_select_icon_rsp. Number 113 has no
    // case.
    case 112:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp43 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp43, reader);
      obj = tmp43;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpSelectIconRsp tmp382 = obj.gp_select_icon_rsp;
     com.belnera.smash.proto.GpSelectIconRsp tmp382_ = Read(tmp382, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpSelectIconRsp tmp44 = tmp382_;
     if (tmp44 != null) {
      obj.gp_select_icon_rsp = tmp44;
     }
     continue;
    // Field 114, key 914 as 92 07, fills gp_user_data_update_rsp. There is no matching request
    // number here.
    case 114:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp45 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp45, reader);
      obj = tmp45;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpUserDataUpdateRsp tmp383 = obj.gp_user_data_update_rsp;
     com.belnera.smash.proto.GpUserDataUpdateRsp tmp383_ = Read(tmp383, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpUserDataUpdateRsp tmp46 = tmp383_;
     if (tmp46 != null) {
      obj.gp_user_data_update_rsp = tmp46;
     }
     continue;
    // Field 115, key 922 as 9A 07, fills gp_unlock_combo_req.
    case 115:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp47 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp47, reader);
      obj = tmp47;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpUnlockComboReq tmp384 = obj.gp_unlock_combo_req;
     com.belnera.smash.proto.GpUnlockComboReq tmp384_ = Read(tmp384, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpUnlockComboReq tmp48 = tmp384_;
     if (tmp48 != null) {
      obj.gp_unlock_combo_req = tmp48;
     }
     continue;
    // Field 116, key 930 as A2 07, fills gp_unlock_combo_rsp. Numbers 117 to 134 go to default.
    case 116:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp49 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp49, reader);
      obj = tmp49;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpUnlockComboRsp tmp385 = obj.gp_unlock_combo_rsp;
     com.belnera.smash.proto.GpUnlockComboRsp tmp385_ = Read(tmp385, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpUnlockComboRsp tmp50 = tmp385_;
     if (tmp50 != null) {
      obj.gp_unlock_combo_rsp = tmp50;
     }
     continue;
    // Field 135, key 1082 as BA 08 (1082 = 8*128 + 58), fills gp_friend_judge_req.
    case 135:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp51 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp51, reader);
      obj = tmp51;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpFriendJudgeReq tmp386 = obj.gp_friend_judge_req;
     com.belnera.smash.proto.GpFriendJudgeReq tmp386_ = Read(tmp386, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpFriendJudgeReq tmp52 = tmp386_;
     if (tmp52 != null) {
      obj.gp_friend_judge_req = tmp52;
     }
     continue;
    // Field 136, key 1090 as C2 08, fills gp_friend_judge_rsp. Numbers 137 to 150 are kept as
    // extension data.
    case 136:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp53 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp53, reader);
      obj = tmp53;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpFriendJudgeRsp tmp387 = obj.gp_friend_judge_rsp;
     com.belnera.smash.proto.GpFriendJudgeRsp tmp387_ = Read(tmp387, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpFriendJudgeRsp tmp54 = tmp387_;
     if (tmp54 != null) {
      obj.gp_friend_judge_rsp = tmp54;
     }
     continue;
    // Field 151, key 1210 as BA 09 (1210 = 9*128 + 58), fills gp_item_use_req.
    case 151:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp55 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp55, reader);
      obj = tmp55;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpItemUseReq tmp388 = obj.gp_item_use_req;
     com.belnera.smash.proto.GpItemUseReq tmp388_ = Read(tmp388, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpItemUseReq tmp56 = tmp388_;
     if (tmp56 != null) {
      obj.gp_item_use_req = tmp56;
     }
     continue;
    // Field 152, key 1218 as C2 09, fills gp_item_use_rsp.
    case 152:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp57 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp57, reader);
      obj = tmp57;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpItemUseRsp tmp389 = obj.gp_item_use_rsp;
     com.belnera.smash.proto.GpItemUseRsp tmp389_ = Read(tmp389, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpItemUseRsp tmp58 = tmp389_;
     if (tmp58 != null) {
      obj.gp_item_use_rsp = tmp58;
     }
     continue;
    // Field 153, key 1226 as CA 09, fills gp_item_buy_req.
    case 153:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp59 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp59, reader);
      obj = tmp59;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpItemBuyReq tmp390 = obj.gp_item_buy_req;
     com.belnera.smash.proto.GpItemBuyReq tmp390_ = Read(tmp390, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpItemBuyReq tmp60 = tmp390_;
     if (tmp60 != null) {
      obj.gp_item_buy_req = tmp60;
     }
     continue;
    // Field 154, key 1234 as D2 09, fills gp_item_buy_rsp.
    case 154:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp61 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp61, reader);
      obj = tmp61;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpItemBuyRsp tmp391 = obj.gp_item_buy_rsp;
     com.belnera.smash.proto.GpItemBuyRsp tmp391_ = Read(tmp391, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpItemBuyRsp tmp62 = tmp391_;
     if (tmp62 != null) {
      obj.gp_item_buy_rsp = tmp62;
     }
     continue;
    // Field 155, key 1242 as DA 09, fills gp_item_sell_req.
    case 155:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp63 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp63, reader);
      obj = tmp63;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpItemSellReq tmp392 = obj.gp_item_sell_req;
     com.belnera.smash.proto.GpItemSellReq tmp392_ = Read(tmp392, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpItemSellReq tmp64 = tmp392_;
     if (tmp64 != null) {
      obj.gp_item_sell_req = tmp64;
     }
     continue;
    // Field 156, key 1250 as E2 09, fills gp_item_sell_rsp.
    case 156:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp65 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp65, reader);
      obj = tmp65;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpItemSellRsp tmp393 = obj.gp_item_sell_rsp;
     com.belnera.smash.proto.GpItemSellRsp tmp393_ = Read(tmp393, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpItemSellRsp tmp66 = tmp393_;
     if (tmp66 != null) {
      obj.gp_item_sell_rsp = tmp66;
     }
     continue;
    // Field 157, key 1258 as EA 09, fills gp_email_item_req.
    case 157:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp67 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp67, reader);
      obj = tmp67;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpEmailItemReq tmp394 = obj.gp_email_item_req;
     com.belnera.smash.proto.GpEmailItemReq tmp394_ = Read(tmp394, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpEmailItemReq tmp68 = tmp394_;
     if (tmp68 != null) {
      obj.gp_email_item_req = tmp68;
     }
     continue;
    // Field 158, key 1266 as F2 09, fills gp_email_item_rsp.
    case 158:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp69 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp69, reader);
      obj = tmp69;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpEmailItemRsp tmp395 = obj.gp_email_item_rsp;
     com.belnera.smash.proto.GpEmailItemRsp tmp395_ = Read(tmp395, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpEmailItemRsp tmp70 = tmp395_;
     if (tmp70 != null) {
      obj.gp_email_item_rsp = tmp70;
     }
     continue;
    // Field 159, key 1274 as FA 09, fills gp_amazon_purchase_req. This is the last key with second
    // byte 09.
    case 159:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp71 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp71, reader);
      obj = tmp71;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpAmazonPurchaseReq tmp396 = obj.gp_amazon_purchase_req;
     com.belnera.smash.proto.GpAmazonPurchaseReq tmp396_ = Read(tmp396, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpAmazonPurchaseReq tmp72 = tmp396_;
     if (tmp72 != null) {
      obj.gp_amazon_purchase_req = tmp72;
     }
     continue;
    // Field 160, key 1282 as 82 0A (1282 = 10*128 + 2), fills gp_amazon_purchase_rsp. Numbers 161
    // and 162 have no case.
    case 160:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp73 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp73, reader);
      obj = tmp73;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpAmazonPurchaseRsp tmp397 = obj.gp_amazon_purchase_rsp;
     com.belnera.smash.proto.GpAmazonPurchaseRsp tmp397_ = Read(tmp397, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpAmazonPurchaseRsp tmp74 = tmp397_;
     if (tmp74 != null) {
      obj.gp_amazon_purchase_rsp = tmp74;
     }
     continue;
    // Field 163, key 1306 as 9A 0A, fills gp_change_character_name_req.
    case 163:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp75 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp75, reader);
      obj = tmp75;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpChangeCharacterNameReq tmp398 = obj.gp_change_character_name_req;
     com.belnera.smash.proto.GpChangeCharacterNameReq tmp398_ = Read(tmp398, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpChangeCharacterNameReq tmp76 = tmp398_;
     if (tmp76 != null) {
      obj.gp_change_character_name_req = tmp76;
     }
     continue;
    // Field 164, key 1314 as A2 0A, fills gp_change_character_name_rsp. Numbers 165 and 166 go to
    // default.
    case 164:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp77 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp77, reader);
      obj = tmp77;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpChangeCharacterNameRsp tmp399 = obj.gp_change_character_name_rsp;
     com.belnera.smash.proto.GpChangeCharacterNameRsp tmp399_ = Read(tmp399, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpChangeCharacterNameRsp tmp78 = tmp399_;
     if (tmp78 != null) {
      obj.gp_change_character_name_rsp = tmp78;
     }
     continue;
    // Field 167, key 1338 as BA 0A, stores a GpGARRELINPurchaseReq in gp_garrelin_purchase_req.
    case 167:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp79 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp79, reader);
      obj = tmp79;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpGARRELINPurchaseReq tmp400 = obj.gp_garrelin_purchase_req;
     com.belnera.smash.proto.GpGARRELINPurchaseReq tmp400_ = Read(tmp400, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpGARRELINPurchaseReq tmp80 = tmp400_;
     if (tmp80 != null) {
      obj.gp_garrelin_purchase_req = tmp80;
     }
     continue;
    // Field 168, key 1346 as C2 0A, fills gp_garrelin_purchase_rsp. Numbers 169 to 171 have no
    // case.
    case 168:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp81 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp81, reader);
      obj = tmp81;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpGARRELINPurchaseRsp tmp401 = obj.gp_garrelin_purchase_rsp;
     com.belnera.smash.proto.GpGARRELINPurchaseRsp tmp401_ = Read(tmp401, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpGARRELINPurchaseRsp tmp82 = tmp401_;
     if (tmp82 != null) {
      obj.gp_garrelin_purchase_rsp = tmp82;
     }
     continue;
    // Field 172, key 1378 as E2 0A, fills gp_shop_rsp. No request number is paired with it in this
    // switch.
    case 172:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp83 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp83, reader);
      obj = tmp83;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpShopRsp tmp402 = obj.gp_shop_rsp;
     com.belnera.smash.proto.GpShopRsp tmp402_ = Read(tmp402, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpShopRsp tmp84 = tmp402_;
     if (tmp84 != null) {
      obj.gp_shop_rsp = tmp84;
     }
     continue;
    // Field 173, key 1386 as EA 0A, fills gp_tank_use_req.
    case 173:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp85 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp85, reader);
      obj = tmp85;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpTankUseReq tmp403 = obj.gp_tank_use_req;
     com.belnera.smash.proto.GpTankUseReq tmp403_ = Read(tmp403, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpTankUseReq tmp86 = tmp403_;
     if (tmp86 != null) {
      obj.gp_tank_use_req = tmp86;
     }
     continue;
    // Field 174, key 1394 as F2 0A, fills gp_tank_use_rsp.
    case 174:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp87 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp87, reader);
      obj = tmp87;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpTankUseRsp tmp404 = obj.gp_tank_use_rsp;
     com.belnera.smash.proto.GpTankUseRsp tmp404_ = Read(tmp404, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpTankUseRsp tmp88 = tmp404_;
     if (tmp88 != null) {
      obj.gp_tank_use_rsp = tmp88;
     }
     continue;
    // Field 175, key 1402 as FA 0A, fills gp_guardian_keeper_req.
    case 175:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp89 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp89, reader);
      obj = tmp89;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpGuardianKeeperReq tmp405 = obj.gp_guardian_keeper_req;
     com.belnera.smash.proto.GpGuardianKeeperReq tmp405_ = Read(tmp405, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpGuardianKeeperReq tmp90 = tmp405_;
     if (tmp90 != null) {
      obj.gp_guardian_keeper_req = tmp90;
     }
     continue;
    // Field 176, key 1410 as 82 0B (1410 = 11*128 + 2), fills gp_guardian_keeper_rsp.
    case 176:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp91 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp91, reader);
      obj = tmp91;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpGuardianKeeperRsp tmp406 = obj.gp_guardian_keeper_rsp;
     com.belnera.smash.proto.GpGuardianKeeperRsp tmp406_ = Read(tmp406, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpGuardianKeeperRsp tmp92 = tmp406_;
     if (tmp92 != null) {
      obj.gp_guardian_keeper_rsp = tmp92;
     }
     continue;
    // Field 177, key 1418 as 8A 0B, fills gp_slot_buy_req.
    case 177:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp93 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp93, reader);
      obj = tmp93;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpSlotBuyReq tmp407 = obj.gp_slot_buy_req;
     com.belnera.smash.proto.GpSlotBuyReq tmp407_ = Read(tmp407, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpSlotBuyReq tmp94 = tmp407_;
     if (tmp94 != null) {
      obj.gp_slot_buy_req = tmp94;
     }
     continue;
    // Field 178, key 1426 as 92 0B, fills gp_slot_buy_rsp.
    case 178:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp95 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp95, reader);
      obj = tmp95;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpSlotBuyRsp tmp408 = obj.gp_slot_buy_rsp;
     com.belnera.smash.proto.GpSlotBuyRsp tmp408_ = Read(tmp408, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpSlotBuyRsp tmp96 = tmp408_;
     if (tmp96 != null) {
      obj.gp_slot_buy_rsp = tmp96;
     }
     continue;
    // Field 179, key 1434 as 9A 0B, fills gp_slot_clear_req.
    case 179:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp97 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp97, reader);
      obj = tmp97;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpSlotClearReq tmp409 = obj.gp_slot_clear_req;
     com.belnera.smash.proto.GpSlotClearReq tmp409_ = Read(tmp409, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpSlotClearReq tmp98 = tmp409_;
     if (tmp98 != null) {
      obj.gp_slot_clear_req = tmp98;
     }
     continue;
    // Field 180, key 1442 as A2 0B, fills gp_slot_clear_rsp. From here the member names switch to
    // camel case, such as gpLeaderboardJockeyReq.
    case 180:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp99 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp99, reader);
      obj = tmp99;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpSlotClearRsp tmp410 = obj.gp_slot_clear_rsp;
     com.belnera.smash.proto.GpSlotClearRsp tmp410_ = Read(tmp410, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpSlotClearRsp tmp100 = tmp410_;
     if (tmp100 != null) {
      obj.gp_slot_clear_rsp = tmp100;
     }
     continue;
    // Field 181, key 1450 as AA 0B, fills gpLeaderboardJockeyReq.
    case 181:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp101 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp101, reader);
      obj = tmp101;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpLeaderboardJockeyReq tmp411 = obj.gpLeaderboardJockeyReq;
     com.belnera.smash.proto.GpLeaderboardJockeyReq tmp411_ = Read(tmp411, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpLeaderboardJockeyReq tmp102 = tmp411_;
     if (tmp102 != null) {
      obj.gpLeaderboardJockeyReq = tmp102;
     }
     continue;
    // Field 182, key 1458 as B2 0B, fills gpLeaderboardJockeyRsp.
    case 182:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp103 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp103, reader);
      obj = tmp103;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpLeaderboardJockeyRsp tmp412 = obj.gpLeaderboardJockeyRsp;
     com.belnera.smash.proto.GpLeaderboardJockeyRsp tmp412_ = Read(tmp412, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpLeaderboardJockeyRsp tmp104 = tmp412_;
     if (tmp104 != null) {
      obj.gpLeaderboardJockeyRsp = tmp104;
     }
     continue;
    // Field 183, key 1466 as BA 0B, fills gpLeaderboardAniformReq.
    case 183:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp105 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp105, reader);
      obj = tmp105;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpLeaderboardAniformReq tmp413 = obj.gpLeaderboardAniformReq;
     com.belnera.smash.proto.GpLeaderboardAniformReq tmp413_ = Read(tmp413, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpLeaderboardAniformReq tmp106 = tmp413_;
     if (tmp106 != null) {
      obj.gpLeaderboardAniformReq = tmp106;
     }
     continue;
    // Field 184, key 1474 as C2 0B, fills gpLeaderboardAniformRsp.
    case 184:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp107 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp107, reader);
      obj = tmp107;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpLeaderboardAniformRsp tmp414 = obj.gpLeaderboardAniformRsp;
     com.belnera.smash.proto.GpLeaderboardAniformRsp tmp414_ = Read(tmp414, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpLeaderboardAniformRsp tmp108 = tmp414_;
     if (tmp108 != null) {
      obj.gpLeaderboardAniformRsp = tmp108;
     }
     continue;
    // Field 185, key 1482 as CA 0B, fills gpBagUnlockReq.
    case 185:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp109 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp109, reader);
      obj = tmp109;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpBagUnlockReq tmp415 = obj.gpBagUnlockReq;
     com.belnera.smash.proto.GpBagUnlockReq tmp415_ = Read(tmp415, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpBagUnlockReq tmp110 = tmp415_;
     if (tmp110 != null) {
      obj.gpBagUnlockReq = tmp110;
     }
     continue;
    // Field 186, key 1490 as D2 0B, fills gpBagUnlockRsp.
    case 186:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp111 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp111, reader);
      obj = tmp111;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpBagUnlockRsp tmp416 = obj.gpBagUnlockRsp;
     com.belnera.smash.proto.GpBagUnlockRsp tmp416_ = Read(tmp416, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpBagUnlockRsp tmp112 = tmp416_;
     if (tmp112 != null) {
      obj.gpBagUnlockRsp = tmp112;
     }
     continue;
    // Field 187, key 1498 as DA 0B, fills gpSkinBuyReq.
    case 187:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp113 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp113, reader);
      obj = tmp113;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpSkinBuyReq tmp417 = obj.gpSkinBuyReq;
     com.belnera.smash.proto.GpSkinBuyReq tmp417_ = Read(tmp417, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpSkinBuyReq tmp114 = tmp417_;
     if (tmp114 != null) {
      obj.gpSkinBuyReq = tmp114;
     }
     continue;
    // Field 188, key 1506 as E2 0B, fills gpSkinBuyRsp.
    case 188:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp115 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp115, reader);
      obj = tmp115;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpSkinBuyRsp tmp418 = obj.gpSkinBuyRsp;
     com.belnera.smash.proto.GpSkinBuyRsp tmp418_ = Read(tmp418, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpSkinBuyRsp tmp116 = tmp418_;
     if (tmp116 != null) {
      obj.gpSkinBuyRsp = tmp116;
     }
     continue;
    // Field 189, key 1514 as EA 0B, fills gpSkinEquipReq.
    case 189:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp117 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp117, reader);
      obj = tmp117;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpSkinEquipReq tmp419 = obj.gpSkinEquipReq;
     com.belnera.smash.proto.GpSkinEquipReq tmp419_ = Read(tmp419, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpSkinEquipReq tmp118 = tmp419_;
     if (tmp118 != null) {
      obj.gpSkinEquipReq = tmp118;
     }
     continue;
    // Field 190, key 1522 as F2 0B, fills gpSkinEquipRsp.
    case 190:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp119 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp119, reader);
      obj = tmp119;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpSkinEquipRsp tmp420 = obj.gpSkinEquipRsp;
     com.belnera.smash.proto.GpSkinEquipRsp tmp420_ = Read(tmp420, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpSkinEquipRsp tmp120 = tmp420_;
     if (tmp120 != null) {
      obj.gpSkinEquipRsp = tmp120;
     }
     continue;
    // Field 191, key 1530 as FA 0B, fills gpFeedbackReq. Number 192 has no case and goes to
    // default.
    case 191:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp121 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp121, reader);
      obj = tmp121;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpFeedbackReq tmp421 = obj.gpFeedbackReq;
     com.belnera.smash.proto.GpFeedbackReq tmp421_ = Read(tmp421, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpFeedbackReq tmp122 = tmp421_;
     if (tmp122 != null) {
      obj.gpFeedbackReq = tmp122;
     }
     continue;
    // Field 193, key 1546 as 8A 0C (1546 = 12*128 + 10), fills gpAchievementTagReq.
    case 193:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp123 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp123, reader);
      obj = tmp123;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpAchievementTagReq tmp422 = obj.gpAchievementTagReq;
     com.belnera.smash.proto.GpAchievementTagReq tmp422_ = Read(tmp422, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpAchievementTagReq tmp124 = tmp422_;
     if (tmp124 != null) {
      obj.gpAchievementTagReq = tmp124;
     }
     continue;
    // Field 194, key 1554 as 92 0C, fills gpAchievementTagRsp.
    case 194:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp125 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp125, reader);
      obj = tmp125;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpAchievementTagRsp tmp423 = obj.gpAchievementTagRsp;
     com.belnera.smash.proto.GpAchievementTagRsp tmp423_ = Read(tmp423, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpAchievementTagRsp tmp126 = tmp423_;
     if (tmp126 != null) {
      obj.gpAchievementTagRsp = tmp126;
     }
     continue;
    // Field 195, key 1562 as 9A 0C, fills gpReviveReq.
    case 195:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp127 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp127, reader);
      obj = tmp127;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpReviveReq tmp424 = obj.gpReviveReq;
     com.belnera.smash.proto.GpReviveReq tmp424_ = Read(tmp424, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpReviveReq tmp128 = tmp424_;
     if (tmp128 != null) {
      obj.gpReviveReq = tmp128;
     }
     continue;
    // Field 196, key 1570 as A2 0C, fills gpReviveRsp.
    case 196:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp129 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp129, reader);
      obj = tmp129;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpReviveRsp tmp425 = obj.gpReviveRsp;
     com.belnera.smash.proto.GpReviveRsp tmp425_ = Read(tmp425, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpReviveRsp tmp130 = tmp425_;
     if (tmp130 != null) {
      obj.gpReviveRsp = tmp130;
     }
     continue;
    // Field 197, key 1578 as AA 0C, fills gpAchievementRewardReq.
    case 197:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp131 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp131, reader);
      obj = tmp131;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpAchievementRewardReq tmp426 = obj.gpAchievementRewardReq;
     com.belnera.smash.proto.GpAchievementRewardReq tmp426_ = Read(tmp426, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpAchievementRewardReq tmp132 = tmp426_;
     if (tmp132 != null) {
      obj.gpAchievementRewardReq = tmp132;
     }
     continue;
    // Field 198, key 1586 as B2 0C, fills gpAchievementRewardRsp.
    case 198:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp133 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp133, reader);
      obj = tmp133;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpAchievementRewardRsp tmp427 = obj.gpAchievementRewardRsp;
     com.belnera.smash.proto.GpAchievementRewardRsp tmp427_ = Read(tmp427, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpAchievementRewardRsp tmp134 = tmp427_;
     if (tmp134 != null) {
      obj.gpAchievementRewardRsp = tmp134;
     }
     continue;
    // Field 199, key 1594 as BA 0C, fills gpDailyRewardReq.
    case 199:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp135 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp135, reader);
      obj = tmp135;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpDailyRewardReq tmp428 = obj.gpDailyRewardReq;
     com.belnera.smash.proto.GpDailyRewardReq tmp428_ = Read(tmp428, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpDailyRewardReq tmp136 = tmp428_;
     if (tmp136 != null) {
      obj.gpDailyRewardReq = tmp136;
     }
     continue;
    // Field 200, key 1602 as C2 0C, fills gpDailyRewardRsp.
    case 200:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp137 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp137, reader);
      obj = tmp137;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpDailyRewardRsp tmp429 = obj.gpDailyRewardRsp;
     com.belnera.smash.proto.GpDailyRewardRsp tmp429_ = Read(tmp429, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpDailyRewardRsp tmp138 = tmp429_;
     if (tmp138 != null) {
      obj.gpDailyRewardRsp = tmp138;
     }
     continue;
    // Field 201, key 1610 as CA 0C, fills gp_list_character_req, back to underscore member names.
    case 201:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp139 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp139, reader);
      obj = tmp139;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpListCharacterReq tmp430 = obj.gp_list_character_req;
     com.belnera.smash.proto.GpListCharacterReq tmp430_ = Read(tmp430, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpListCharacterReq tmp140 = tmp430_;
     if (tmp140 != null) {
      obj.gp_list_character_req = tmp140;
     }
     continue;
    // Field 202, key 1618 as D2 0C, fills gp_list_character_rsp.
    case 202:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp141 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp141, reader);
      obj = tmp141;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpListCharacterRsp tmp431 = obj.gp_list_character_rsp;
     com.belnera.smash.proto.GpListCharacterRsp tmp431_ = Read(tmp431, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpListCharacterRsp tmp142 = tmp431_;
     if (tmp142 != null) {
      obj.gp_list_character_rsp = tmp142;
     }
     continue;
    // Field 203, key 1626 as DA 0C, fills gp_character_data_req.
    case 203:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp143 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp143, reader);
      obj = tmp143;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpCharacterDataReq tmp432 = obj.gp_character_data_req;
     com.belnera.smash.proto.GpCharacterDataReq tmp432_ = Read(tmp432, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpCharacterDataReq tmp144 = tmp432_;
     if (tmp144 != null) {
      obj.gp_character_data_req = tmp144;
     }
     continue;
    // Field 204, key 1634 as E2 0C, fills gp_character_data_rsp. Number 205 has no case.
    case 204:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp145 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp145, reader);
      obj = tmp145;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpCharacterDataRsp tmp433 = obj.gp_character_data_rsp;
     com.belnera.smash.proto.GpCharacterDataRsp tmp433_ = Read(tmp433, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpCharacterDataRsp tmp146 = tmp433_;
     if (tmp146 != null) {
      obj.gp_character_data_rsp = tmp146;
     }
     continue;
    // Field 206, key 1650 as F2 0C, fills gpFreeGiftRsp. It has no request partner in this switch.
    case 206:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp147 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp147, reader);
      obj = tmp147;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpFreeGiftRsp tmp434 = obj.gpFreeGiftRsp;
     com.belnera.smash.proto.GpFreeGiftRsp tmp434_ = Read(tmp434, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpFreeGiftRsp tmp148 = tmp434_;
     if (tmp148 != null) {
      obj.gpFreeGiftRsp = tmp148;
     }
     continue;
    // Field 207, key 1658 as FA 0C, fills gp_new_list_character_req.
    case 207:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp149 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp149, reader);
      obj = tmp149;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpNewListCharacterReq tmp435 = obj.gp_new_list_character_req;
     com.belnera.smash.proto.GpNewListCharacterReq tmp435_ = Read(tmp435, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpNewListCharacterReq tmp150 = tmp435_;
     if (tmp150 != null) {
      obj.gp_new_list_character_req = tmp150;
     }
     continue;
    // Field 208, key 1666 as 82 0D (1666 = 13*128 + 2), fills gp_new_list_character_rsp.
    case 208:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp151 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp151, reader);
      obj = tmp151;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpNewListCharacterRsp tmp436 = obj.gp_new_list_character_rsp;
     com.belnera.smash.proto.GpNewListCharacterRsp tmp436_ = Read(tmp436, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpNewListCharacterRsp tmp152 = tmp436_;
     if (tmp152 != null) {
      obj.gp_new_list_character_rsp = tmp152;
     }
     continue;
    // Field 209, key 1674 as 8A 0D, fills gpDebugCharacterDataReq. Numbers 210 to 299 all go to
    // default.
    case 209:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp153 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp153, reader);
      obj = tmp153;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpDebugCharacterDataReq tmp437 = obj.gpDebugCharacterDataReq;
     com.belnera.smash.proto.GpDebugCharacterDataReq tmp437_ = Read(tmp437, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpDebugCharacterDataReq tmp154 = tmp437_;
     if (tmp154 != null) {
      obj.gpDebugCharacterDataReq = tmp154;
     }
     continue;
    // Field 300, key 2402 as E2 12 (2402 = 18*128 + 98), stores a GpGameMessageRsp in
    // gp_message_rsp.
    case 300:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp155 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp155, reader);
      obj = tmp155;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpGameMessageRsp tmp438 = obj.gp_message_rsp;
     com.belnera.smash.proto.GpGameMessageRsp tmp438_ = Read(tmp438, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpGameMessageRsp tmp156 = tmp438_;
     if (tmp156 != null) {
      obj.gp_message_rsp = tmp156;
     }
     continue;
    // Field 301, key 2410 as EA 12, fills gp_Play_Time_req. Number 302 has no case.
    case 301:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp157 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp157, reader);
      obj = tmp157;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpPlayTimeReq tmp439 = obj.gp_Play_Time_req;
     com.belnera.smash.proto.GpPlayTimeReq tmp439_ = Read(tmp439, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpPlayTimeReq tmp158 = tmp439_;
     if (tmp158 != null) {
      obj.gp_Play_Time_req = tmp158;
     }
     continue;
    // Field 303, key 2426 as FA 12, fills gp_trigger_flags_req. Numbers 304 to 400 go to default.
    case 303:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp159 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp159, reader);
      obj = tmp159;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpTriggerFlagsReq tmp440 = obj.gp_trigger_flags_req;
     com.belnera.smash.proto.GpTriggerFlagsReq tmp440_ = Read(tmp440, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpTriggerFlagsReq tmp160 = tmp440_;
     if (tmp160 != null) {
      obj.gp_trigger_flags_req = tmp160;
     }
     continue;
    // Field 401, key 3210 as 8A 19 (3210 = 25*128 + 10), fills payment_query_req.
    case 401:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp161 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp161, reader);
      obj = tmp161;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.PaymentQueryReq tmp441 = obj.payment_query_req;
     com.belnera.smash.proto.PaymentQueryReq tmp441_ = Read(tmp441, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.PaymentQueryReq tmp162 = tmp441_;
     if (tmp162 != null) {
      obj.payment_query_req = tmp162;
     }
     continue;
    // Field 402, key 3218 as 92 19, fills payment_query_rsp. Numbers 403 to 500 have no case.
    case 402:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp163 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp163, reader);
      obj = tmp163;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.PaymentQueryRsp tmp442 = obj.payment_query_rsp;
     com.belnera.smash.proto.PaymentQueryRsp tmp442_ = Read(tmp442, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.PaymentQueryRsp tmp164 = tmp442_;
     if (tmp164 != null) {
      obj.payment_query_rsp = tmp164;
     }
     continue;
    // Field 501, key 4010 as AA 1F (4010 = 31*128 + 42), fills lb_create_req. Only odd numbers 501
    // to 507 are handled in this range, so 502, 504 and 506 go to default.
    case 501:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp165 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp165, reader);
      obj = tmp165;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.LbCreateReq tmp443 = obj.lb_create_req;
     com.belnera.smash.proto.LbCreateReq tmp443_ = Read(tmp443, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.LbCreateReq tmp166 = tmp443_;
     if (tmp166 != null) {
      obj.lb_create_req = tmp166;
     }
     continue;
    // Field 503, key 4026 as BA 1F, fills lb_update_req.
    case 503:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp167 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp167, reader);
      obj = tmp167;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.LbUpdateReq tmp444 = obj.lb_update_req;
     com.belnera.smash.proto.LbUpdateReq tmp444_ = Read(tmp444, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.LbUpdateReq tmp168 = tmp444_;
     if (tmp168 != null) {
      obj.lb_update_req = tmp168;
     }
     continue;
    // Field 505, key 4042 as CA 1F, fills lb_update_user_name_req.
    case 505:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp169 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp169, reader);
      obj = tmp169;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.LbUpdateUserNameReq tmp445 = obj.lb_update_user_name_req;
     com.belnera.smash.proto.LbUpdateUserNameReq tmp445_ = Read(tmp445, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.LbUpdateUserNameReq tmp170 = tmp445_;
     if (tmp170 != null) {
      obj.lb_update_user_name_req = tmp170;
     }
     continue;
    // Field 507, key 4058 as DA 1F, fills lb_delete_ladder_req. Numbers 508 to 549 are kept as
    // extension data.
    case 507:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp171 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp171, reader);
      obj = tmp171;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.LbDeleteLadderReq tmp446 = obj.lb_delete_ladder_req;
     com.belnera.smash.proto.LbDeleteLadderReq tmp446_ = Read(tmp446, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.LbDeleteLadderReq tmp172 = tmp446_;
     if (tmp172 != null) {
      obj.lb_delete_ladder_req = tmp172;
     }
     continue;
    // Field 550, key 4402 as B2 22 (4402 = 34*128 + 50), fills gp_mission_request_req.
    case 550:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp173 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp173, reader);
      obj = tmp173;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpMissionRequestReq tmp447 = obj.gp_mission_request_req;
     com.belnera.smash.proto.GpMissionRequestReq tmp447_ = Read(tmp447, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpMissionRequestReq tmp174 = tmp447_;
     if (tmp174 != null) {
      obj.gp_mission_request_req = tmp174;
     }
     continue;
    // Field 551, key 4410 as BA 22, fills gp_mission_request_rsp.
    case 551:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp175 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp175, reader);
      obj = tmp175;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpMissionRequestRsp tmp448 = obj.gp_mission_request_rsp;
     com.belnera.smash.proto.GpMissionRequestRsp tmp448_ = Read(tmp448, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpMissionRequestRsp tmp176 = tmp448_;
     if (tmp176 != null) {
      obj.gp_mission_request_rsp = tmp176;
     }
     continue;
    // Field 552, key 4418 as C2 22, fills gp_mission_commit_progress_req.
    case 552:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp177 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp177, reader);
      obj = tmp177;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpMissionCommitProgressReq tmp449 = obj.gp_mission_commit_progress_req;
     com.belnera.smash.proto.GpMissionCommitProgressReq tmp449_ = Read(tmp449, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpMissionCommitProgressReq tmp178 = tmp449_;
     if (tmp178 != null) {
      obj.gp_mission_commit_progress_req = tmp178;
     }
     continue;
    // Field 553, key 4426 as CA 22, fills gp_mission_commit_progress_rsp.
    case 553:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp179 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp179, reader);
      obj = tmp179;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpMissionCommitProgressRsp tmp450 = obj.gp_mission_commit_progress_rsp;
     com.belnera.smash.proto.GpMissionCommitProgressRsp tmp450_ = Read(tmp450, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpMissionCommitProgressRsp tmp180 = tmp450_;
     if (tmp180 != null) {
      obj.gp_mission_commit_progress_rsp = tmp180;
     }
     continue;
    // Field 554, key 4434 as D2 22, fills gp_mission_reward_req.
    case 554:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp181 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp181, reader);
      obj = tmp181;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpMissionRewardReq tmp451 = obj.gp_mission_reward_req;
     com.belnera.smash.proto.GpMissionRewardReq tmp451_ = Read(tmp451, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpMissionRewardReq tmp182 = tmp451_;
     if (tmp182 != null) {
      obj.gp_mission_reward_req = tmp182;
     }
     continue;
    // Field 555, key 4442 as DA 22, fills gp_mission_reward_rsp.
    case 555:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp183 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp183, reader);
      obj = tmp183;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpMissionRewardRsp tmp452 = obj.gp_mission_reward_rsp;
     com.belnera.smash.proto.GpMissionRewardRsp tmp452_ = Read(tmp452, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpMissionRewardRsp tmp184 = tmp452_;
     if (tmp184 != null) {
      obj.gp_mission_reward_rsp = tmp184;
     }
     continue;
    // Field 556, key 4450 as E2 22, fills gp_mission_check_req.
    case 556:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp185 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp185, reader);
      obj = tmp185;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpMissionCheckReq tmp453 = obj.gp_mission_check_req;
     com.belnera.smash.proto.GpMissionCheckReq tmp453_ = Read(tmp453, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpMissionCheckReq tmp186 = tmp453_;
     if (tmp186 != null) {
      obj.gp_mission_check_req = tmp186;
     }
     continue;
    // Field 557, key 4458 as EA 22, fills gp_mission_check_rsp. Numbers 558 and 559 have no case.
    case 557:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp187 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp187, reader);
      obj = tmp187;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpMissionCheckRsp tmp454 = obj.gp_mission_check_rsp;
     com.belnera.smash.proto.GpMissionCheckRsp tmp454_ = Read(tmp454, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpMissionCheckRsp tmp188 = tmp454_;
     if (tmp188 != null) {
      obj.gp_mission_check_rsp = tmp188;
     }
     continue;
    // Field 560, key 4482 as 82 23 (4482 = 35*128 + 2), fills gp_festival_req.
    case 560:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp189 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp189, reader);
      obj = tmp189;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpFestivalReq tmp455 = obj.gp_festival_req;
     com.belnera.smash.proto.GpFestivalReq tmp455_ = Read(tmp455, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpFestivalReq tmp190 = tmp455_;
     if (tmp190 != null) {
      obj.gp_festival_req = tmp190;
     }
     continue;
    // Field 561, key 4490 as 8A 23, fills gp_festival_rsp. Numbers 562 to 600 go to default.
    case 561:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp191 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp191, reader);
      obj = tmp191;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpFestivalRsp tmp456 = obj.gp_festival_rsp;
     com.belnera.smash.proto.GpFestivalRsp tmp456_ = Read(tmp456, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpFestivalRsp tmp192 = tmp456_;
     if (tmp192 != null) {
      obj.gp_festival_rsp = tmp192;
     }
     continue;
    // Field 601, key 4810 as CA 25 (4810 = 37*128 + 74), fills gp_shop_entrycount_req. Number 602
    // has no case.
    case 601:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp193 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp193, reader);
      obj = tmp193;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpShopEntryCountReq tmp457 = obj.gp_shop_entrycount_req;
     com.belnera.smash.proto.GpShopEntryCountReq tmp457_ = Read(tmp457, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpShopEntryCountReq tmp194 = tmp457_;
     if (tmp194 != null) {
      obj.gp_shop_entrycount_req = tmp194;
     }
     continue;
    // Field 603, key 4826 as DA 25, fills gp_pit_fight_req.
    case 603:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp195 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp195, reader);
      obj = tmp195;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpPitFightReq tmp458 = obj.gp_pit_fight_req;
     com.belnera.smash.proto.GpPitFightReq tmp458_ = Read(tmp458, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpPitFightReq tmp196 = tmp458_;
     if (tmp196 != null) {
      obj.gp_pit_fight_req = tmp196;
     }
     continue;
    // Field 604, key 4834 as E2 25, fills gp_pit_fight_rsp.
    case 604:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp197 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp197, reader);
      obj = tmp197;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpPitFightRsp tmp459 = obj.gp_pit_fight_rsp;
     com.belnera.smash.proto.GpPitFightRsp tmp459_ = Read(tmp459, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpPitFightRsp tmp198 = tmp459_;
     if (tmp198 != null) {
      obj.gp_pit_fight_rsp = tmp198;
     }
     continue;
    // Field 605, key 4842 as EA 25, fills gp_skill_tree_add_point_req.
    case 605:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp199 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp199, reader);
      obj = tmp199;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpSkillTreeAddPointReq tmp460 = obj.gp_skill_tree_add_point_req;
     com.belnera.smash.proto.GpSkillTreeAddPointReq tmp460_ = Read(tmp460, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpSkillTreeAddPointReq tmp200 = tmp460_;
     if (tmp200 != null) {
      obj.gp_skill_tree_add_point_req = tmp200;
     }
     continue;
    // Field 606, key 4850 as F2 25, fills gp_skill_tree_add_point_rsp.
    case 606:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp201 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp201, reader);
      obj = tmp201;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpSkillTreeAddPointRsp tmp461 = obj.gp_skill_tree_add_point_rsp;
     com.belnera.smash.proto.GpSkillTreeAddPointRsp tmp461_ = Read(tmp461, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpSkillTreeAddPointRsp tmp202 = tmp461_;
     if (tmp202 != null) {
      obj.gp_skill_tree_add_point_rsp = tmp202;
     }
     continue;
    // Field 607, key 4858 as FA 25, fills gp_user_event_flag_req. Numbers 608 and 609 go to
    // default.
    case 607:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp203 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp203, reader);
      obj = tmp203;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpUserEventFlagReq tmp462 = obj.gp_user_event_flag_req;
     com.belnera.smash.proto.GpUserEventFlagReq tmp462_ = Read(tmp462, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpUserEventFlagReq tmp204 = tmp462_;
     if (tmp204 != null) {
      obj.gp_user_event_flag_req = tmp204;
     }
     continue;
    // Field 610, key 4882 as 92 26 (4882 = 38*128 + 18), stores a GpTutorialDataRsp in the member
    // gpToturialDataRsp, named as it stands.
    case 610:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp205 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp205, reader);
      obj = tmp205;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpTutorialDataRsp tmp463 = obj.gpToturialDataRsp;
     com.belnera.smash.proto.GpTutorialDataRsp tmp463_ = Read(tmp463, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpTutorialDataRsp tmp206 = tmp463_;
     if (tmp206 != null) {
      obj.gpToturialDataRsp = tmp206;
     }
     continue;
    // Field 611, key 4890 as 9A 26, fills gp_user_tutorial_flag_req. It is the highest number with
    // a case; anything above it reaches default.
    case 611:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp207 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp207, reader);
      obj = tmp207;
     }
     token = ProtoReader.StartSubItem(reader);
     com.belnera.smash.proto.GpUserTutorialFlagReq tmp464 = obj.gp_user_tutorial_flag_req;
     com.belnera.smash.proto.GpUserTutorialFlagReq tmp464_ = Read(tmp464, reader);
     ProtoReader.EndSubItem(token, reader);
     com.belnera.smash.proto.GpUserTutorialFlagReq tmp208 = tmp464_;
     if (tmp208 != null) {
      obj.gp_user_tutorial_flag_req = tmp208;
     }
     continue;
    // Catches every number without a case, for example 3, 55 or 612. The body is still created
    // first, because the unknown data has to be attached to an instance.
    default:
     if (obj == null) {
      com.belnera.smash.proto.MessageBody tmp209 = new com.belnera.smash.proto.MessageBody();
      ProtoReader.NoteObject(tmp209, reader);
      obj = tmp209;
     }
     // Copies the raw field, of whatever wire type, into the body's extension store instead of
     // skipping it. Writing the body back out can then carry the field along, and the reader moves
     // past it so the loop continues.
     reader.AppendExtensionData(obj);
     continue;
   }
  }
  // Reached with obj still null only when no field arrived at all, such as an empty input or a
  // zero-length sub-item. The caller still gets an empty, registered body rather than null.
  if (obj == null) {
   com.belnera.smash.proto.MessageBody tmp210 = new com.belnera.smash.proto.MessageBody();
   ProtoReader.NoteObject(tmp210, reader);
   obj = tmp210;
  }
  // The same instance that was passed in when obj was non-null, otherwise the one created above.
  return obj;
 }
}
