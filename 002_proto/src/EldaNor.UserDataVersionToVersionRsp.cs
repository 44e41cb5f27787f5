/*
 * Converts the version-check request and reply, versioned save blobs, integer variable pools and
 * the save-data version enum to and from protobuf wire format, with one Write and Read pair per
 * type. Each Write rejects subclasses, emits known fields in field-number order, then appends
 * unknown fields captured by an earlier read, so such data survives a round trip. Each Read loops
 * over field headers until the message ends, creating the target object on first need and
 * registering it with the reader through NoteObject before filling it. GetKeyImpl resolves a type
 * to its integer key from the knownTypes table.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
public sealed partial class EldaNor : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes the enum as a field 1 varint in which VERSION_1 is encoded as 2; any other value
	/// throws, and by then the field header has already been written to dest.
	/// </summary>
	private static void Write(com.belnera.smash.proto.UserDataVersion obj, ProtoBuf.ProtoWriter dest) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch (obj) { // enum
		case com.belnera.smash.proto.UserDataVersion.CURRENT:
			ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
			break;
		}
	}
	/// <summary>
	/// Only the wire value 2 is accepted and becomes VERSION_1; anything else throws, and the
	/// incoming value argument is never consulted.
	/// </summary>
	private static com.belnera.smash.proto.UserDataVersion Read(com.belnera.smash.proto.UserDataVersion value, ProtoBuf.ProtoReader source) {
		com.belnera.smash.proto.UserDataVersion result = default(com.belnera.smash.proto.UserDataVersion);
		int i = source.ReadInt32();
		switch (i) { // enum
		case 2:
			result = com.belnera.smash.proto.UserDataVersion.CURRENT;
			break;
		default:
			source.ThrowEnumException(typeof(com.belnera.smash.proto.UserDataVersion), i);
			break;
		}
		return result;
	}
	/// <summary>
	/// Each element goes out as its own field 1 varint rather than one packed block, so a null or
	/// empty list writes no elements at all.
	/// </summary>
	private static void Write(com.belnera.smash.proto.VarPoolData obj, ProtoBuf.ProtoWriter dest) {
		// Exact-type check: a derived instance throws instead of being written in the base shape.
		if (obj.GetType() != typeof(com.belnera.smash.proto.VarPoolData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.VarPoolData), obj.GetType());
		if (obj.varValues != null) {
			foreach (int tmp3 in obj.varValues) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp3, dest);
			}
		}
		// Re-emits unknown fields that AppendExtensionData stored during a read, so they are not
		// lost when the object is written back.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static com.belnera.smash.proto.VarPoolData Read(com.belnera.smash.proto.VarPoolData obj, ProtoBuf.ProtoReader source) {
		int num;
		// ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				// Unknown field numbers are stored as extension data rather than skipped, so the
				// object must exist first to hold them.
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VarPoolData(), source);
				source.AppendExtensionData(obj);
				continue;
			}
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VarPoolData(), source);
			List<int> list = obj.varValues;
			if (list == null) list = new List<int>();
			// A wire type other than length-delimited means unpacked: read one varint, then keep
			// going while the next header repeats the same field number, so three consecutive
			// field 1 entries are added in one pass.
			if (source.WireType != ProtoBuf.WireType.String) {
				int fieldNumber1 = source.FieldNumber;
				do {
					list.Add(source.ReadInt32());
				} while (source.TryReadFieldHeader(fieldNumber1));
			}
			else {
				// Length-delimited means packed: StartSubItem limits the reader to the block so
				// HasSubValue stops at its end, and EndSubItem must get the same token to restore
				// the outer limit.
				ProtoBuf.SubItemToken fieldNumber2 = ProtoBuf.ProtoReader.StartSubItem(source);
				while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) list.Add(source.ReadInt32());
				ProtoBuf.ProtoReader.EndSubItem(fieldNumber2, source);
			}
		}
		// An empty message never enters the loop, so zero input bytes still return a new instance
		// with default values.
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VarPoolData(), source);
		return obj;
	}
	private static void Write(com.belnera.smash.proto.VersionedData obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(com.belnera.smash.proto.VersionedData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.VersionedData), obj.GetType());
		// version has no presence check and is written even when 0, while data is skipped only
		// when null, so an empty array still produces a field 2 entry.
		int tmp3 = obj.version;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(tmp3, dest);
		if (obj.data != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteBytes(obj.data, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static com.belnera.smash.proto.VersionedData Read(com.belnera.smash.proto.VersionedData obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionedData(), source);
					source.AppendExtensionData(obj);
					continue;
				}
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionedData(), source);
				// AppendBytes joins the new bytes to any already in obj.data, so repeated field 2
				// entries accumulate: chunks of 3 and 4 bytes give a 7-byte array.
				byte[] tmp16 = ProtoBuf.ProtoReader.AppendBytes(obj.data, source);
				if (tmp16 != null) obj.data = tmp16;
				continue;
			}
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionedData(), source);
			// If field 1 appears more than once, the last value read wins.
			int tmp20 = source.ReadInt32();
			obj.version = tmp20;
		}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionedData(), source);
		return obj;
	}
	private static void Write(com.belnera.smash.proto.VersionReq obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(com.belnera.smash.proto.VersionReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.VersionReq), obj.GetType());
		string tmp3 = obj.gameVersion;
		if (tmp3 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp3, dest);
		}
		// protocolVersion has no presence flag and is always written, even when 0.
		int tmp32 = obj.protocolVersion;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(tmp32, dest);
		// buildName is written only when its Specified flag is set and the string is non-null;
		// either condition alone is not enough.
		if (obj.buildNameSpecified) {
			string tmp5 = obj.buildName;
			if (tmp5 != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp5, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static com.belnera.smash.proto.VersionReq Read(com.belnera.smash.proto.VersionReq obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionReq(), source);
						source.AppendExtensionData(obj);
						continue;
					}
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionReq(), source);
					string tmp21 = source.ReadString();
					// A null result leaves buildName unchanged, yet any field 3 header still marks
					// it specified.
					if (tmp21 != null) obj.buildName = tmp21;
					obj.buildNameSpecified = true;
					continue;
				}
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionReq(), source);
				int tmp25 = source.ReadInt32();
				obj.protocolVersion = tmp25;
				continue;
			}
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionReq(), source);
			string tmp31 = source.ReadString();
			if (tmp31 != null) obj.gameVersion = tmp31;
		}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionReq(), source);
		return obj;
	}
	private static void Write(com.belnera.smash.proto.VersionRsp obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(com.belnera.smash.proto.VersionRsp)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.VersionRsp), obj.GetType());
		string tmp3 = obj.gameVersion;
		if (tmp3 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp3, dest);
		}
		int tmp32 = obj.protocolVersion;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(tmp32, dest);
		// Each optional reply field needs its Specified flag; forced is an int, so once flagged it
		// is written even when 0, while the string fields must also be non-null.
		if (obj.downloadUrlSpecified) {
			string tmp5 = obj.downloadUrl;
			if (tmp5 != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp5, dest);
			}
		}
		if (obj.forcedSpecified) {
			int tmp7 = obj.forced;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp7, dest);
		}
		if (obj.checksumSpecified) {
			string tmp9 = obj.checksum;
			if (tmp9 != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp9, dest);
			}
		}
		if (obj.redirectServerSpecified) {
			string tmp11 = obj.redirectServer;
			if (tmp11 != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp11, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Field numbers are tested in nested order, and reading any optional field sets its Specified
	/// flag, so a read-then-write produces the same set of optional fields.
	/// </summary>
	private static com.belnera.smash.proto.VersionRsp Read(com.belnera.smash.proto.VersionRsp obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (num != 4) {
							if (num != 5) {
								if (num != 6) {
									if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionRsp(), source);
									source.AppendExtensionData(obj);
									continue;
								}
								if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionRsp(), source);
								string tmp35 = source.ReadString();
								if (tmp35 != null) obj.redirectServer = tmp35;
								obj.redirectServerSpecified = true;
								continue;
							}
							if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionRsp(), source);
							string tmp40 = source.ReadString();
							if (tmp40 != null) obj.checksum = tmp40;
							obj.checksumSpecified = true;
							continue;
						}
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionRsp(), source);
						int tmp45 = source.ReadInt32();
						obj.forced = tmp45;
						obj.forcedSpecified = true;
						continue;
					}
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionRsp(), source);
					string tmp50 = source.ReadString();
					if (tmp50 != null) obj.downloadUrl = tmp50;
					obj.downloadUrlSpecified = true;
					continue;
				}
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionRsp(), source);
				int tmp55 = source.ReadInt32();
				obj.protocolVersion = tmp55;
				continue;
			}
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionRsp(), source);
			string tmp61 = source.ReadString();
			if (tmp61 != null) obj.gameVersion = tmp61;
		}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.VersionRsp(), source);
		return obj;
	}
	/// <summary>
	/// Returns -1 when the type is absent from knownTypes rather than throwing.
	/// </summary>
	protected override int GetKeyImpl(Type type) {
		int result;
		if (knownTypes.TryGetValue(type, out result)) return result;
		return -1;
	}
}
