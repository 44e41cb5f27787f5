/*
 * Reads and writes protocol buffer messages for single buffs, buff collections, character
 * attributes and character records, using protobuf-net's ProtoReader and ProtoWriter. Each Read
 * loops over field headers until the reader reports the end of the message. It creates the target
 * object on the first field it sees, or at the end if none arrived, and keeps unknown field
 * numbers as extension data. Each Write checks the exact runtime type and emits known fields in
 * ascending field-number order. Nested messages are wrapped in StartSubItem/EndSubItem, and stored
 * extension data is appended at the end. The BuffsData methods read and write their list items
 * through the BuffData overloads, and the CharacterData writer nests the attributes and buffs
 * writers.
 */
using System;
using ProtoBuf;
using ProtoBuf.Serializers;
using System.Collections.Generic;
using ProtoBuf.Meta;
public sealed partial class EldaNor : TypeModel {
/// <summary>
/// Fills the passed obj, or creates one when it is null, and maps fields 1 to 6 onto id, prototype,
/// start_time, update_time, stack and ext_value. It never returns null: a message with no fields
/// still yields a new, empty BuffData.
/// </summary>
private static com.belnera.smash.proto.BuffData Read(com.belnera.smash.proto.BuffData obj, ProtoReader reader) {
int fieldNumber;
// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the loop.
// Every case ends in continue, so control goes straight back for the next header.
while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
switch (fieldNumber) {
case 1: {
// The object is created only when a field actually arrives. NoteObject registers it with the
// reader before any of its fields are set, which protobuf-net needs for reference tracking.
if (obj==null) {
com.belnera.smash.proto.BuffData x0 = new com.belnera.smash.proto.BuffData();
ProtoReader.NoteObject(x0, reader);
obj = x0;
}
int x1 = reader.ReadInt32();
obj.id = x1;
continue;
}
case 2: {
if (obj==null) {
com.belnera.smash.proto.BuffData x2 = new com.belnera.smash.proto.BuffData();
ProtoReader.NoteObject(x2, reader);
obj = x2;
}
string x3 = reader.ReadString();
// A null string leaves the existing prototype value in place instead of overwriting it with null.
if (x3!=null) obj.prototype = x3;
continue;
}
case 3: {
if (obj==null) {
com.belnera.smash.proto.BuffData x4 = new com.belnera.smash.proto.BuffData();
ProtoReader.NoteObject(x4, reader);
obj = x4;
}
uint x5 = reader.ReadUInt32();
obj.start_time = x5;
continue;
}
case 4: {
if (obj==null) {
com.belnera.smash.proto.BuffData x6 = new com.belnera.smash.proto.BuffData();
ProtoReader.NoteObject(x6, reader);
obj = x6;
}
uint x7 = reader.ReadUInt32();
obj.update_time = x7;
continue;
}
case 5: {
if (obj==null) {
com.belnera.smash.proto.BuffData x8 = new com.belnera.smash.proto.BuffData();
ProtoReader.NoteObject(x8, reader);
obj = x8;
}
int x9 = reader.ReadInt32();
obj.stack = x9;
continue;
}
case 6: {
if (obj==null) {
com.belnera.smash.proto.BuffData x10 = new com.belnera.smash.proto.BuffData();
ProtoReader.NoteObject(x10, reader);
obj = x10;
}
int x11 = reader.ReadInt32();
obj.ext_value = x11;
// Only ext_value carries a Specified flag here. Setting it records that field 6 was present on the
// wire, so a received 0 can be told apart from an absent field.
obj.ext_valueSpecified = true;
continue;
}
default: {
if (obj==null) {
com.belnera.smash.proto.BuffData x12 = new com.belnera.smash.proto.BuffData();
ProtoReader.NoteObject(x12, reader);
obj = x12;
}
// Unknown field numbers are stored on obj rather than dropped, so AppendExtensionData can write
// them back out later.
reader.AppendExtensionData(obj);
continue;
}}//end switch
}//end while
// Reached only when the loop saw no fields at all, for example a zero-length sub-item, so the
// caller still gets a noted, default-valued instance.
if (obj==null) {
com.belnera.smash.proto.BuffData x13 = new com.belnera.smash.proto.BuffData();
ProtoReader.NoteObject(x13, reader);
obj = x13;
}
return obj;
}
/// <summary>
/// The exact-type check throws for any subclass, because this layout covers only the declared
/// fields of BuffsData. buff_sid is always written, even when it is 0.
/// </summary>
private static void Write(com.belnera.smash.proto.BuffsData value, ProtoWriter writer) {
if (value.GetType()!=typeof(com.belnera.smash.proto.BuffsData)) TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.BuffsData), value.GetType());
int x14 = value.buff_sid;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt32(x14, writer);
// A null list writes nothing. Otherwise each element gets its own field-2 header and a
// length-delimited body; the list is not packed. For example, three buffs produce three separate
// field-2 entries in list order.
List<com.belnera.smash.proto.BuffData> x15 = value.buffs;if (x15!=null)
{
List<com.belnera.smash.proto.BuffData> x16 = x15;
int x17 = x16.Count;
for (int x18 = 0; x18 < x17; ++x18)
{
com.belnera.smash.proto.BuffData x19 = x16[x18];
ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
com.belnera.smash.proto.BuffData x20 = x19;
// StartSubItem and EndSubItem must be paired with the same token, so the nested BuffData is framed
// as one length-prefixed field-2 value.
SubItemToken x21 = ProtoWriter.StartSubItem(x20, writer);
Write(x20, writer);
ProtoWriter.EndSubItem(x21, writer);
}
}
ProtoWriter.AppendExtensionData(value, writer);
}
/// <summary>
/// Field 1 sets buff_sid, and field 2 collects BuffData entries. Unknown fields go to extension
/// data, and an empty message still returns a new instance.
/// </summary>
private static com.belnera.smash.proto.BuffsData Read(com.belnera.smash.proto.BuffsData obj, ProtoReader reader) {
int fieldNumber;
while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
switch (fieldNumber) {
case 1: {
if (obj==null) {
com.belnera.smash.proto.BuffsData x22 = new com.belnera.smash.proto.BuffsData();
ProtoReader.NoteObject(x22, reader);
obj = x22;
}
int x23 = reader.ReadInt32();
obj.buff_sid = x23;
continue;
}
case 2: {
if (obj==null) {
com.belnera.smash.proto.BuffsData x24 = new com.belnera.smash.proto.BuffsData();
ProtoReader.NoteObject(x24, reader);
obj = x24;
}
// When obj already holds a list, the decoded items are added after its existing entries rather
// than replacing them.
List<com.belnera.smash.proto.BuffData> x25 = obj.buffs;
if (x25 == null)
{
x25 = new List<com.belnera.smash.proto.BuffData>();
}
// The current field number is captured so the do-while can consume a run of consecutive field-2
// entries in one pass. TryReadFieldHeader advances only when the next header has that same number;
// otherwise it leaves the header for the outer loop.
int x26 = reader.FieldNumber;
do
{
List<com.belnera.smash.proto.BuffData> x27 = x25;
SubItemToken x28 = ProtoReader.StartSubItem(reader);
// Passing null makes the BuffData reader create each item. Because that reader never returns null,
// no null entries are added to the list.
com.belnera.smash.proto.BuffData x29 = Read((com.belnera.smash.proto.BuffData)null, reader);
ProtoReader.EndSubItem(x28, reader);
x27.Add(x29);
} while (reader.TryReadFieldHeader(x26));
continue;
}
default: {
if (obj==null) {
com.belnera.smash.proto.BuffsData x30 = new com.belnera.smash.proto.BuffsData();
ProtoReader.NoteObject(x30, reader);
obj = x30;
}
reader.AppendExtensionData(obj);
continue;
}}//end switch
}//end while
if (obj==null) {
com.belnera.smash.proto.BuffsData x31 = new com.belnera.smash.proto.BuffsData();
ProtoReader.NoteObject(x31, reader);
obj = x31;
}
return obj;
}
/// <summary>
/// Fields 1 to 3 are always written as varints. Fields 4 to 16 are written only when their
/// Specified flag is true. For example, an object with only baseHpSpecified set produces fields 1,
/// 2, 3 and 16.
/// </summary>
private static void Write(com.belnera.smash.proto.CharacterAttributesData value, ProtoWriter writer) {
if (value.GetType()!=typeof(com.belnera.smash.proto.CharacterAttributesData)) TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.CharacterAttributesData), value.GetType());
int x32 = value.OBSOLETE_strength;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt32(x32, writer);
int x33 = value.OBSOLETE_defense;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
ProtoWriter.WriteInt32(x33, writer);
int x34 = value.OBSOLETE_agility;
ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
ProtoWriter.WriteInt32(x34, writer);
// The Specified flags let an unset resistance be left out entirely instead of being sent as 0.
if (value.r_bashingSpecified)
{
int x35 = value.r_bashing;
ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
ProtoWriter.WriteInt32(x35, writer);
}
if (value.r_burningSpecified)
{
int x36 = value.r_burning;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
ProtoWriter.WriteInt32(x36, writer);
}
if (value.r_causticSpecified)
{
int x37 = value.r_caustic;
ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
ProtoWriter.WriteInt32(x37, writer);
}
if (value.r_frostSpecified)
{
int x38 = value.r_frost;
ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
ProtoWriter.WriteInt32(x38, writer);
}
if (value.r_shockSpecified)
{
int x39 = value.r_shock;
ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
ProtoWriter.WriteInt32(x39, writer);
}
if (value.strength_fSpecified)
{
float x40 = value.strength_f;
// WriteSingle pairs with the Fixed32 wire type, giving a 4-byte float. The reader decodes fields 9
// to 16 with ReadSingle to match.
ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
ProtoWriter.WriteSingle(x40, writer);
}
if (value.defense_fSpecified)
{
float x41 = value.defense_f;
ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, writer);
ProtoWriter.WriteSingle(x41, writer);
}
if (value.agility_fSpecified)
{
float x42 = value.agility_f;
ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, writer);
ProtoWriter.WriteSingle(x42, writer);
}
if (value.dIceSpecified)
{
float x43 = value.dIce;
ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, writer);
ProtoWriter.WriteSingle(x43, writer);
}
if (value.dShockSpecified)
{
float x44 = value.dShock;
ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, writer);
ProtoWriter.WriteSingle(x44, writer);
}
if (value.dToxinSpecified)
{
float x45 = value.dToxin;
ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, writer);
ProtoWriter.WriteSingle(x45, writer);
}
if (value.dFireSpecified)
{
float x46 = value.dFire;
ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, writer);
ProtoWriter.WriteSingle(x46, writer);
}
if (value.baseHpSpecified)
{
float x47 = value.baseHp;
ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, writer);
ProtoWriter.WriteSingle(x47, writer);
}
ProtoWriter.AppendExtensionData(value, writer);
}
/// <summary>
/// Each optional case stores the value and also sets its Specified flag. A read followed by the
/// writer above therefore emits exactly the optional fields that arrived; fields 1 to 3 have no
/// flag and are always written back.
/// </summary>
private static com.belnera.smash.proto.CharacterAttributesData Read(com.belnera.smash.proto.CharacterAttributesData obj, ProtoReader reader) {
int fieldNumber;
while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
switch (fieldNumber) {
case 1: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x48 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x48, reader);
obj = x48;
}
int x49 = reader.ReadInt32();
obj.OBSOLETE_strength = x49;
continue;
}
case 2: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x50 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x50, reader);
obj = x50;
}
int x51 = reader.ReadInt32();
obj.OBSOLETE_defense = x51;
continue;
}
case 3: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x52 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x52, reader);
obj = x52;
}
int x53 = reader.ReadInt32();
obj.OBSOLETE_agility = x53;
continue;
}
case 4: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x54 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x54, reader);
obj = x54;
}
int x55 = reader.ReadInt32();
obj.r_bashing = x55;
obj.r_bashingSpecified = true;
continue;
}
case 5: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x56 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x56, reader);
obj = x56;
}
int x57 = reader.ReadInt32();
obj.r_burning = x57;
obj.r_burningSpecified = true;
continue;
}
case 6: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x58 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x58, reader);
obj = x58;
}
int x59 = reader.ReadInt32();
obj.r_caustic = x59;
obj.r_causticSpecified = true;
continue;
}
case 7: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x60 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x60, reader);
obj = x60;
}
int x61 = reader.ReadInt32();
obj.r_frost = x61;
obj.r_frostSpecified = true;
continue;
}
case 8: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x62 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x62, reader);
obj = x62;
}
int x63 = reader.ReadInt32();
obj.r_shock = x63;
obj.r_shockSpecified = true;
continue;
}
case 9: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x64 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x64, reader);
obj = x64;
}
// Fields 9 to 16 are floats read by ReadSingle, matching the Fixed32 encoding the writer uses.
float x65 = reader.ReadSingle();
obj.strength_f = x65;
obj.strength_fSpecified = true;
continue;
}
case 10: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x66 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x66, reader);
obj = x66;
}
float x67 = reader.ReadSingle();
obj.defense_f = x67;
obj.defense_fSpecified = true;
continue;
}
case 11: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x68 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x68, reader);
obj = x68;
}
float x69 = reader.ReadSingle();
obj.agility_f = x69;
obj.agility_fSpecified = true;
continue;
}
case 12: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x70 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x70, reader);
obj = x70;
}
float x71 = reader.ReadSingle();
obj.dIce = x71;
obj.dIceSpecified = true;
continue;
}
case 13: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x72 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x72, reader);
obj = x72;
}
float x73 = reader.ReadSingle();
obj.dShock = x73;
obj.dShockSpecified = true;
continue;
}
case 14: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x74 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x74, reader);
obj = x74;
}
float x75 = reader.ReadSingle();
obj.dToxin = x75;
obj.dToxinSpecified = true;
continue;
}
case 15: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x76 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x76, reader);
obj = x76;
}
float x77 = reader.ReadSingle();
obj.dFire = x77;
obj.dFireSpecified = true;
continue;
}
case 16: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x78 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x78, reader);
obj = x78;
}
float x79 = reader.ReadSingle();
obj.baseHp = x79;
obj.baseHpSpecified = true;
continue;
}
default: {
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x80 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x80, reader);
obj = x80;
}
reader.AppendExtensionData(obj);
continue;
}}//end switch
}//end while
if (obj==null) {
com.belnera.smash.proto.CharacterAttributesData x81 = new com.belnera.smash.proto.CharacterAttributesData();
ProtoReader.NoteObject(x81, reader);
obj = x81;
}
return obj;
}
/// <summary>
/// index, level, name, exp, hp_value and character_id are always written, even when they are 0. The
/// other scalar fields depend on Specified flags, and nested messages or lists depend on being
/// non-null. Field numbers are not contiguous: for example, 4, 9, 10 and 12 to 21 are not written
/// by this method.
/// </summary>
private static void Write(com.belnera.smash.proto.CharacterData value, ProtoWriter writer) {
if (value.GetType()!=typeof(com.belnera.smash.proto.CharacterData)) TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.CharacterData), value.GetType());
int x82 = value.index;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt32(x82, writer);
int x85 = value.level;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
ProtoWriter.WriteInt32(x85, writer);
int x88 = value.name;
ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
ProtoWriter.WriteInt32(x88, writer);
int x90 = value.exp;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
ProtoWriter.WriteInt32(x90, writer);
// A null nested message is skipped entirely. A present one is written as a length-delimited
// sub-item under field 6 by the CharacterAttributesData writer.
com.belnera.smash.proto.CharacterAttributesData x93 = value.attributes;if (x93!=null)
{
com.belnera.smash.proto.CharacterAttributesData x94 = x93;
ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
SubItemToken x95 = ProtoWriter.StartSubItem(x94, writer);
Write(x94, writer);
ProtoWriter.EndSubItem(x95, writer);
}
com.belnera.smash.proto.StatisticData x97 = value.statistic;if (x97!=null)
{
com.belnera.smash.proto.StatisticData x98 = x97;
ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
SubItemToken x99 = ProtoWriter.StartSubItem(x98, writer);
Write(x98, writer);
ProtoWriter.EndSubItem(x99, writer);
}
com.belnera.smash.proto.CharacterLimitationData x101 = value.limit;if (x101!=null)
{
com.belnera.smash.proto.CharacterLimitationData x102 = x101;
ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
SubItemToken x103 = ProtoWriter.StartSubItem(x102, writer);
Write(x102, writer);
ProtoWriter.EndSubItem(x103, writer);
}
int x105 = value.hp_value;
ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
ProtoWriter.WriteInt32(x105, writer);
int x106 = value.character_id;
ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
ProtoWriter.WriteInt32(x106, writer);
if (value.rank_s_countSpecified)
{
int x107 = value.rank_s_count;
ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
ProtoWriter.WriteInt32(x107, writer);
}
if (value.skinSpecified)
{
int x108 = value.skin;
ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
ProtoWriter.WriteInt32(x108, writer);
}
if (value.class_divisionSpecified)
{
int x109 = value.class_division;
ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
ProtoWriter.WriteInt32(x109, writer);
}
// Repeated ints are not packed, so every element carries its own header. For example,
// guardian_career [5, 7] becomes header 26 then 5, followed by header 26 then 7.
List<int> x110 = value.guardian_career;if (x110!=null)
{
List<int> x111 = x110;
int x112 = x111.Count;
for (int x113 = 0; x113 < x112; ++x113)
{
int x114 = x111[x113];
ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
ProtoWriter.WriteInt32(x114, writer);
}
}
// Each string is written under field 27 in list order. A null list emits no field 27 at all.
List<string> x115 = value.extra_buffs;if (x115!=null)
{
List<string> x116 = x115;
int x117 = x116.Count;
for (int x118 = 0; x118 < x117; ++x118)
{
string x119 = x116[x118];
ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
ProtoWriter.WriteString(x119, writer);
}
}
com.belnera.smash.proto.AniformLeaderboardData x120 = value.leaderBoardInfo;if (x120!=null)
{
com.belnera.smash.proto.AniformLeaderboardData x121 = x120;
ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
SubItemToken x122 = ProtoWriter.StartSubItem(x121, writer);
Write(x121, writer);
ProtoWriter.EndSubItem(x122, writer);
}
if (value.current_win_streakSpecified)
{
int x123 = value.current_win_streak;
ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
ProtoWriter.WriteInt32(x123, writer);
}
// The buffs collection goes out as field 30 through the BuffsData writer, which writes buff_sid
// and then each BuffData entry.
com.belnera.smash.proto.BuffsData x124 = value.buff;if (x124!=null)
{
com.belnera.smash.proto.BuffsData x125 = x124;
ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
SubItemToken x126 = ProtoWriter.StartSubItem(x125, writer);
Write(x125, writer);
ProtoWriter.EndSubItem(x126, writer);
}
List<int> x128 = value.bossFight;if (x128!=null)
{
List<int> x129 = x128;
int x130 = x129.Count;
for (int x131 = 0; x131 < x130; ++x131)
{
int x132 = x129[x131];
ProtoWriter.WriteFieldHeader(37, WireType.Variant, writer);
ProtoWriter.WriteInt32(x132, writer);
}
}
List<int> x134 = value.tournamentFight;if (x134!=null)
{
List<int> x135 = x134;
int x136 = x135.Count;
for (int x137 = 0; x137 < x136; ++x137)
{
int x138 = x135[x137];
ProtoWriter.WriteFieldHeader(38, WireType.Variant, writer);
ProtoWriter.WriteInt32(x138, writer);
}
}
// The enum is mapped explicitly to wire values 0 to 3. Any other value, such as an integer cast to
// ElementType, reaches ThrowEnumException after the field-39 header has already been written,
// which aborts the write.
if (value.elementTypeSpecified)
{
com.belnera.smash.proto.ElementType x140 = value.elementType;ProtoWriter.WriteFieldHeader(39, WireType.Variant, writer);com.belnera.smash.proto.ElementType x141 = x140;switch (x141) {
case com.belnera.smash.proto.ElementType.ICE:
ProtoWriter.WriteInt32(0, writer);break;
case com.belnera.smash.proto.ElementType.SHOCK:
ProtoWriter.WriteInt32(1, writer);break;
case com.belnera.smash.proto.ElementType.TOXIN:
ProtoWriter.WriteInt32(2, writer);break;
case com.belnera.smash.proto.ElementType.FIRE:
ProtoWriter.WriteInt32(3, writer);break;
default:
ProtoWriter.ThrowEnumException(writer, (object)x141);break;
}//end switch
}
if (value.arenaSpecified)
{
int x142 = value.arena;
ProtoWriter.WriteFieldHeader(40, WireType.Variant, writer);
ProtoWriter.WriteInt32(x142, writer);
}
com.belnera.smash.proto.SkillTreeData x143 = value.skillTreeData;if (x143!=null)
{
com.belnera.smash.proto.SkillTreeData x144 = x143;
ProtoWriter.WriteFieldHeader(41, WireType.String, writer);
SubItemToken x145 = ProtoWriter.StartSubItem(x144, writer);
Write(x144, writer);
ProtoWriter.EndSubItem(x145, writer);
}
// Extension data is appended after all known fields, so unknown fields captured on read are
// emitted last.
ProtoWriter.AppendExtensionData(value, writer);
}
}
