/*
 * Declares three protobuf-net enum contracts whose ProtoEnum Value always equals the C# value, so
 * the number used on the wire and the number in code agree. SharedConst is a table of named
 * integers, limits and counts rather than a set of distinct states, so many of its members share a
 * value. UserDataVersion and SocialNetworkType are small enums that start above zero.
 */
namespace com.belnera.smash.proto {
	
	/// <summary>
	/// Several members share a number: 3 for three names, 0 for three, and -1, 1, 10 and 100 for
	/// two each. C# allows this, but turning a value back into a name with ToString or Enum.GetName
	/// gives only one of its aliases, so compare the numbers, not the names.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SharedConst")]
	public enum SharedConst {
		
		[global::ProtoBuf.ProtoEnum(Name = @"PROTOCOL_VERSION", Value = 25)]
		PROTOCOL_VERSION = 25,
		
		[global::ProtoBuf.ProtoEnum(Name = @"CHARACTER_SLOTS_COUNT", Value = 3)]
		CHARACTER_SLOTS_COUNT = 3,
		
		/// <summary>
		/// Each locked/open pair uses -1 and 0, and REWARD_UNCLAIMED is also 0, so
		/// default(SharedConst) compares equal to the open or unclaimed value of each pair.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = @"COMBO_ID_LOCKED", Value = -1)]
		COMBO_ID_LOCKED = -1,
		
		[global::ProtoBuf.ProtoEnum(Name = @"COMBO_ID_UNLOCKED", Value = 0)]
		COMBO_ID_UNLOCKED = 0,
		
		[global::ProtoBuf.ProtoEnum(Name = @"COMBO_SET_COUNT", Value = 3)]
		COMBO_SET_COUNT = 3,
		
		[global::ProtoBuf.ProtoEnum(Name = @"SEQUENCE_COUNT_PER_SET_MAX", Value = 10)]
		SEQUENCE_COUNT_PER_SET_MAX = 10,
		
		[global::ProtoBuf.ProtoEnum(Name = @"FAMILY_NAME_COUNT", Value = 57)]
		FAMILY_NAME_COUNT = 57,
		
		[global::ProtoBuf.ProtoEnum(Name = @"GIVEN_NAME_COUNT", Value = 59)]
		GIVEN_NAME_COUNT = 59,
		
		[global::ProtoBuf.ProtoEnum(Name = @"FAKED_FAMILY_NAME_COUNT", Value = 115)]
		FAKED_FAMILY_NAME_COUNT = 115,
		
		[global::ProtoBuf.ProtoEnum(Name = @"FAKED_GIVEN_NAME_COUNT", Value = 119)]
		FAKED_GIVEN_NAME_COUNT = 119,
		
		[global::ProtoBuf.ProtoEnum(Name = @"HP_VALUE_MAX", Value = 100000)]
		HP_VALUE_MAX = 100000,
		
		[global::ProtoBuf.ProtoEnum(Name = @"DAILY_CHARACTER_LIMIT", Value = 10)]
		DAILY_CHARACTER_LIMIT = 10,
		
		[global::ProtoBuf.ProtoEnum(Name = @"TALENT_COUNT", Value = 9)]
		TALENT_COUNT = 9,
		
		[global::ProtoBuf.ProtoEnum(Name = @"USER_ICON_COUNT", Value = 21)]
		USER_ICON_COUNT = 21,
		
		[global::ProtoBuf.ProtoEnum(Name = @"USER_ICON_INIT_COUNT", Value = 12)]
		USER_ICON_INIT_COUNT = 12,
		
		[global::ProtoBuf.ProtoEnum(Name = @"CHANGE_NAME_CARD_ID", Value = 166)]
		CHANGE_NAME_CARD_ID = 166,
		
		[global::ProtoBuf.ProtoEnum(Name = @"BAG_SLOT_LIMIT", Value = 100)]
		BAG_SLOT_LIMIT = 100,
		
		[global::ProtoBuf.ProtoEnum(Name = @"SLOT_LOCKED", Value = -1)]
		SLOT_LOCKED = -1,
		
		[global::ProtoBuf.ProtoEnum(Name = @"SLOT_OPENED", Value = 0)]
		SLOT_OPENED = 0,
		
		[global::ProtoBuf.ProtoEnum(Name = @"SLOT_COUNT", Value = 5)]
		SLOT_COUNT = 5,
		
		[global::ProtoBuf.ProtoEnum(Name = @"MEDPACK_VALUE", Value = 100)]
		MEDPACK_VALUE = 100,
		
		[global::ProtoBuf.ProtoEnum(Name = @"SHOP_COUNT", Value = 4)]
		SHOP_COUNT = 4,
		
		[global::ProtoBuf.ProtoEnum(Name = @"MAX_RESEARCHING_COUNT", Value = 1)]
		MAX_RESEARCHING_COUNT = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = @"MAX_BOOST_USE", Value = 3)]
		MAX_BOOST_USE = 3,
		
		[global::ProtoBuf.ProtoEnum(Name = @"DAILY_REWARD_COUNT", Value = 7)]
		DAILY_REWARD_COUNT = 7,
		
		[global::ProtoBuf.ProtoEnum(Name = @"MILESTONE_BONUS_COUNT", Value = 24)]
		MILESTONE_BONUS_COUNT = 24,
		
		[global::ProtoBuf.ProtoEnum(Name = @"REWARD_CLAIMED", Value = 1)]
		REWARD_CLAIMED = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = @"REWARD_UNCLAIMED", Value = 0)]
		REWARD_UNCLAIMED = 0
	}

	/// <summary>
	/// CURRENT is the only member and is 2, so default(UserDataVersion), which is 0, matches no
	/// named member.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"UserDataVersion")]
	public enum UserDataVersion {

		[global::ProtoBuf.ProtoEnum(Name = @"CURRENT", Value = 2)]
		CURRENT = 2
	}

	/// <summary>
	/// Numbering starts at 1, so the default value 0 names no network and an unset field stays
	/// distinct from every listed type.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SocialNetworkType")]
	public enum SocialNetworkType {
			
		[global::ProtoBuf.ProtoEnum(Name = @"QQ", Value = 1)]
		QQ = 1,
			
		[global::ProtoBuf.ProtoEnum(Name = @"WEIBO", Value = 2)]
		WEIBO = 2,
			
		[global::ProtoBuf.ProtoEnum(Name = @"FACEBOOK", Value = 3)]
		FACEBOOK = 3,
			
		[global::ProtoBuf.ProtoEnum(Name = @"TWITTER", Value = 4)]
		TWITTER = 4
	}
	
}
