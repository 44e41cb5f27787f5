/*
 * Declares message classes that protobuf-net converts to and from protocol buffer bytes. Each
 * property's ProtoMember tag number, not its name, identifies the field on the wire, so
 * renumbering a tag breaks compatibility with the other side. Required values are plain fields and
 * are always written, even at 0. Optional values use a nullable or null backing field, a Specified
 * flag and ShouldSerialize/Reset methods, which keeps "absent" apart from zero or empty. Repeated
 * fields are getter-only lists that decoding fills in place, and every class keeps an extension
 * slot for tags it does not declare.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.belnera.smash.proto
{

    /// <summary>
    /// Carries one required integer id and five optional strings; only id is always written, and
    /// each string appears in the output only while its backing field is non-null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PaymentQueryReq")]
    public class PaymentQueryReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A plain int, so an id never assigned is 0, and because the field is required that 0 is
        /// still written.
        /// </summary>
        private int _id;
        /// <summary>
        /// TwosComplement is the standard varint: small positive ids take one or two bytes, while a
        /// negative id is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Null here means the field is absent; the getter hides that by returning an empty string,
        /// so callers must ask paymentTypeSpecified to tell "not sent" from "sent empty".
        /// </summary>
        private string _paymentType;
        /// <summary>
        /// DataFormat.Default for a string writes a length prefix followed by the UTF-8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"paymentType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string paymentType
        {
            get { return _paymentType ?? ""; }
            set { _paymentType = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this presence flag out of XML output and designer
        /// property lists; it only reports or toggles whether the field is present.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool paymentTypeSpecified
        {
            get { return _paymentType != null; }
            // Acts only when the requested state differs from the current one. For example, true
            // on an absent field stores the getter's "", so an empty string is now written; false
            // on a present field nulls it; true on a present field keeps the existing text.
            set { if (value == (_paymentType == null)) _paymentType = value ? this.paymentType : (string)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize{Name} by naming convention and leaves tag 2 out when
        /// this returns false, so renaming the property without renaming this method breaks the
        /// link.
        /// </summary>
        private bool ShouldSerializepaymentType() { return paymentTypeSpecified; }
        /// <summary>
        /// The matching Reset{Name} hook, also found by naming convention; it returns the field to
        /// absent by clearing the flag, which nulls the backing string.
        /// </summary>
        private void ResetpaymentType() { paymentTypeSpecified = false; }

        /// <summary>
        /// Uses the same presence pattern on tag 3; assigning "" counts as present, so an empty
        /// order id is sent as a zero-length string rather than left out.
        /// </summary>
        private string _orderID;
        /// <summary>
        /// ProtoMemberAttribute is the full name of the same attribute used by ProtoMember above
        /// and has the same effect.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "orderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string orderID
        {
            get { return _orderID ?? ""; }
            set { _orderID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool orderIDSpecified
        {
            get { return _orderID != null; }
            // Clearing this flag discards the stored text, and turning it back on gives "" rather
            // than the old value.
            set { if (value == (_orderID == null)) _orderID = value ? this.orderID : (string)null; }
        }
        private bool ShouldSerializeorderID() { return orderIDSpecified; }
        private void ResetorderID() { orderIDSpecified = false; }

        /// <summary>
        /// param1 to param3 on tags 4 to 6 are free-form optional strings with the same
        /// null-means-absent rule; nothing in this class gives them a fixed meaning.
        /// </summary>
        private string _param1;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "param1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string param1
        {
            get { return _param1 ?? ""; }
            set { _param1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool param1Specified
        {
            get { return _param1 != null; }
            set { if (value == (_param1 == null)) _param1 = value ? this.param1 : (string)null; }
        }
        private bool ShouldSerializeparam1() { return param1Specified; }
        private void Resetparam1() { param1Specified = false; }

        private string _param2;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "param2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string param2
        {
            get { return _param2 ?? ""; }
            set { _param2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool param2Specified
        {
            get { return _param2 != null; }
            set { if (value == (_param2 == null)) _param2 = value ? this.param2 : (string)null; }
        }
        private bool ShouldSerializeparam2() { return param2Specified; }
        private void Resetparam2() { param2Specified = false; }

        /// <summary>
        /// Last declared tag of the request; a new field must take an unused number, such as 7, so
        /// older readers can keep its bytes as unknown data.
        /// </summary>
        private string _param3;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "param3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string param3
        {
            get { return _param3 ?? ""; }
            set { _param3 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool param3Specified
        {
            get { return _param3 != null; }
            set { if (value == (_param3 == null)) _param3 = value ? this.param3 : (string)null; }
        }
        private bool ShouldSerializeparam3() { return param3Specified; }
        private void Resetparam3() { param3Specified = false; }

        /// <summary>
        /// Holds fields read from the wire whose tag numbers this class does not declare, so a
        /// message that is decoded and encoded again keeps them instead of dropping them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this through the IExtensible interface; Extensible.GetExtensionObject
        /// creates the store only when createIfMissing is true, so a message with no unknown fields
        /// never allocates one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Answers the payment query with an id, a required state and an optional nested user_data
    /// message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PaymentQueryRsp")]
    public class PaymentQueryRsp : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Required, so 0 is written explicitly when the id was never assigned.
        /// </summary>
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// An enum sent as its underlying integer varint; when never set it holds the enum's zero
        /// value, which is still written because the field is required.
        /// </summary>
        private PaymentState _state;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PaymentState state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// A nested message that is simply left out while null; it needs no Specified flag because
        /// a null reference already marks absence.
        /// </summary>
        private UserData _user_data = default(UserData);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public UserData user_data
        {
            get { return _user_data; }
            set { _user_data = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Smallest request shape in the set: a single required bagId on tag 1, written even when it is
    /// 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpBagUnlockReq")]
    public class GpBagUnlockReq : global::ProtoBuf.IExtensible
    {

        private int _bagId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bagId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bagId
        {
            get { return _bagId; }
            set { _bagId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Returns a flag, the resource type that changed with its new amount, and optionally a
    /// purchase count.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpBagUnlockRsp")]
    public class GpBagUnlockRsp : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// A plain int rather than a bool, so any integer round-trips; this class places no limit
        /// on its range.
        /// </summary>
        private int _newBagFlag;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"newBagFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int newBagFlag
        {
            get { return _newBagFlag; }
            set { _newBagFlag = value; }
        }
        /// <summary>
        /// updateResType and newResource are both required, so even a reply left unset carries the
        /// enum's zero value and 0.
        /// </summary>
        private ResourceType _updateResType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"updateResType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResourceType updateResType
        {
            get { return _updateResType; }
            set { _updateResType = value; }
        }
        /// <summary>
        /// A signed int; a negative amount is allowed by the type and costs ten bytes on the wire.
        /// </summary>
        private int _newResource;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"newResource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int newResource
        {
            get { return _newResource; }
            set { _newResource = value; }
        }
        /// <summary>
        /// The int? backing lets 0 and absent differ: the getter returns 0 for both, and only
        /// inventoryPurchaseCountSpecified shows whether a count was actually sent.
        /// </summary>
        private int? _inventoryPurchaseCount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"inventoryPurchaseCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int inventoryPurchaseCount
        {
            get { return _inventoryPurchaseCount ?? default(int); }
            set { _inventoryPurchaseCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool inventoryPurchaseCountSpecified
        {
            get { return _inventoryPurchaseCount != null; }
            // On an absent field, setting the flag to true stores 0, which is then written;
            // setting it back to false makes the field vanish from the output again.
            set { if (value == (_inventoryPurchaseCount == null)) _inventoryPurchaseCount = value ? this.inventoryPurchaseCount : (int?)null; }
        }
        private bool ShouldSerializeinventoryPurchaseCount() { return inventoryPurchaseCountSpecified; }
        private void ResetinventoryPurchaseCount() { inventoryPurchaseCountSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Names a skin by character and index, with an optional resource type to pay with.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpSkinBuyReq")]
    public class GpSkinBuyReq : global::ProtoBuf.IExtensible
    {

        private int _characterId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"characterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int characterId
        {
            get { return _characterId; }
            set { _characterId = value; }
        }
        /// <summary>
        /// Both characterId and skinIndex are required, so a request built without setting them
        /// sends 0 for each.
        /// </summary>
        private int _skinIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skinIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skinIndex
        {
            get { return _skinIndex; }
            set { _skinIndex = value; }
        }
        /// <summary>
        /// Nullable enum so the resource type can be left out; the getter then reports
        /// default(ResourceType), the enum's zero value, which looks the same as choosing that
        /// value unless buyResourceTypeSpecified is checked.
        /// </summary>
        private ResourceType? _buyResourceType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buyResourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResourceType buyResourceType
        {
            get { return _buyResourceType ?? default(ResourceType); }
            set { _buyResourceType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool buyResourceTypeSpecified
        {
            get { return _buyResourceType != null; }
            set { if (value == (_buyResourceType == null)) _buyResourceType = value ? this.buyResourceType : (ResourceType?)null; }
        }
        private bool ShouldSerializebuyResourceType() { return buyResourceTypeSpecified; }
        private void ResetbuyResourceType() { buyResourceTypeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The largest reply in the set: a list of skin numbers, the updated resource, the skin's
    /// character and index, an optional count, and a list of ItemData messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpSkinBuyRsp")]
    public class GpSkinBuyRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and getter-only: the list always exists, decoding appends into it, and callers
        /// fill it with Add rather than assigning a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _skins = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Without IsPacked, each element is written as its own tagged varint; an empty list writes
        /// nothing and reads back as an empty list, never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"skins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> skins
        {
            get { return _skins; }
        }

        /// <summary>
        /// Tags 2 and 3 carry the same resource pair as the bag unlock reply, again both required.
        /// </summary>
        private ResourceType _updateResType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"updateResType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResourceType updateResType
        {
            get { return _updateResType; }
            set { _updateResType = value; }
        }
        private int _newResource;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"newResource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int newResource
        {
            get { return _newResource; }
            set { _newResource = value; }
        }
        /// <summary>
        /// Tags 4 and 5 repeat characterId and skinIndex, the same values the request sends on tags
        /// 1 and 2; only the numbering differs.
        /// </summary>
        private int _characterId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"characterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int characterId
        {
            get { return _characterId; }
            set { _characterId = value; }
        }
        private int _skinIndex;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"skinIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skinIndex
        {
            get { return _skinIndex; }
            set { _skinIndex = value; }
        }
        /// <summary>
        /// Optional count with the nullable pattern; buySkinCountSpecified being false means the
        /// count was left out, not that it is 0.
        /// </summary>
        private int? _buySkinCount;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"buySkinCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buySkinCount
        {
            get { return _buySkinCount ?? default(int); }
            set { _buySkinCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool buySkinCountSpecified
        {
            get { return _buySkinCount != null; }
            set { if (value == (_buySkinCount == null)) _buySkinCount = value ? this.buySkinCount : (int?)null; }
        }
        private bool ShouldSerializebuySkinCount() { return buySkinCountSpecified; }
        private void ResetbuySkinCount() { buySkinCountSpecified = false; }

        /// <summary>
        /// Each ItemData entry is encoded under tag 7 as its own length-prefixed nested message,
        /// one per element, in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemData> _item_data = new global::System.Collections.Generic.List<ItemData>();
        [global::ProtoBuf.ProtoMember(7, Name=@"item_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemData> item_data
        {
            get { return _item_data; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Equips a skin on a character; here the skin travels in a single int field named skin, not
    /// skinIndex.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpSkinEquipReq")]
    public class GpSkinEquipReq : global::ProtoBuf.IExtensible
    {

        private int _characterId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"characterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int characterId
        {
            get { return _characterId; }
            set { _characterId = value; }
        }
        private int _skin;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skin
        {
            get { return _skin; }
            set { _skin = value; }
        }
        /// <summary>
        /// Optional, so equipSkinCount is written only after it is assigned or its Specified flag
        /// is set to true.
        /// </summary>
        private int? _equipSkinCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"equipSkinCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int equipSkinCount
        {
            get { return _equipSkinCount ?? default(int); }
            set { _equipSkinCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool equipSkinCountSpecified
        {
            get { return _equipSkinCount != null; }
            set { if (value == (_equipSkinCount == null)) _equipSkinCount = value ? this.equipSkinCount : (int?)null; }
        }
        private bool ShouldSerializeequipSkinCount() { return equipSkinCountSpecified; }
        private void ResetequipSkinCount() { equipSkinCountSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries characterId and skin on the same tags 1 and 2 as the request, both required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpSkinEquipRsp")]
    public class GpSkinEquipRsp : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Because these tags match GpSkinEquipReq, the two classes share a wire layout for their
        /// first two fields.
        /// </summary>
        private int _characterId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"characterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int characterId
        {
            get { return _characterId; }
            set { _characterId = value; }
        }
        private int _skin;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skin
        {
            get { return _skin; }
            set { _skin = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Five required strings with no presence flags; unlike the optional strings above, the getters
    /// return the raw backing value, so a field never assigned reads as null rather than "".
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpFeedbackReq")]
    public class GpFeedbackReq : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Tags 1 to 5 follow declaration order; each string is sent as a length-prefixed UTF-8
        /// value.
        /// </summary>
        private string _userName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private string _deviceModel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"deviceModel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string deviceModel
        {
            get { return _deviceModel; }
            set { _deviceModel = value; }
        }
        private string _subject;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"subject", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
        private string _content;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// A free-form string; this class accepts any text and does not parse it.
        /// </summary>
        private string _version;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string version
        {
            get { return _version; }
            set { _version = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Sends a list of achievement ids, optionally with a character id and a sync flag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpAchievementTagReq")]
    public class GpAchievementTagReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Getter-only repeated field; an empty list is allowed and produces no bytes for tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _achievementIds = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"achievementIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> achievementIds
        {
            get { return _achievementIds; }
        }

        /// <summary>
        /// Unlike the required characterId fields elsewhere, this one is optional, so 0 and absent
        /// differ and are told apart through characterIdSpecified.
        /// </summary>
        private int? _characterId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"characterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int characterId
        {
            get { return _characterId ?? default(int); }
            set { _characterId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool characterIdSpecified
        {
            get { return _characterId != null; }
            set { if (value == (_characterId == null)) _characterId = value ? this.characterId : (int?)null; }
        }
        private bool ShouldSerializecharacterId() { return characterIdSpecified; }
        private void ResetcharacterId() { characterIdSpecified = false; }

        /// <summary>
        /// The bool? backing gives three states: absent, false and true. The getter folds absent
        /// into false, so sync alone cannot tell an unset flag from an explicit false.
        /// </summary>
        private bool? _sync;
        /// <summary>
        /// DataFormat.Default for a bool writes a one-byte varint, 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sync", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool sync
        {
            get { return _sync ?? default(bool); }
            set { _sync = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool syncSpecified
        {
            get { return _sync != null; }
            // Setting syncSpecified to true on an absent flag stores false explicitly, so false is
            // then written to the wire.
            set { if (value == (_sync == null)) _sync = value ? this.sync : (bool?)null; }
        }
        private bool ShouldSerializesync() { return syncSpecified; }
        private void Resetsync() { syncSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Two independent int lists on tags 1 and 2; either may be empty, and the class does not
    /// require them to match in length or order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpAchievementTagRsp")]
    public class GpAchievementTagRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Decoding into an existing instance appends to these lists rather than replacing them, so
        /// entries build up across merges into the same object.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _achievementTag = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"achievementTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> achievementTag
        {
            get { return _achievementTag; }
        }

        private readonly global::System.Collections.Generic.List<int> _achievementSyncTag = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"achievementSyncTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> achievementSyncTag
        {
            get { return _achievementSyncTag; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reports one changed resource type and its new amount; it is declared before its request
    /// class, which does not matter because contracts are matched by type, not by position.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpReviveRsp")]
    public class GpReviveRsp : global::ProtoBuf.IExtensible
    {

        private ResourceType _updateResType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"updateResType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResourceType updateResType
        {
            get { return _updateResType; }
            set { _updateResType = value; }
        }
        /// <summary>
        /// A signed required int; a negative value is allowed and takes ten bytes on the wire.
        /// </summary>
        private int _newResource;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"newResource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int newResource
        {
            get { return _newResource; }
            set { _newResource = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Four required ints naming an attacker, the attacker's character and level, and the
    /// defender's character; each is written even when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpReviveReq")]
    public class GpReviveReq : global::ProtoBuf.IExtensible
    {

        private int _attackerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"attackerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attackerId
        {
            get { return _attackerId; }
            set { _attackerId = value; }
        }
        private int _attackerCharacterId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"attackerCharacterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attackerCharacterId
        {
            get { return _attackerCharacterId; }
            set { _attackerCharacterId = value; }
        }
        /// <summary>
        /// A plain int with no range check here; whatever value the caller sets is sent.
        /// </summary>
        private int _attackerCharacterLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"attackerCharacterLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attackerCharacterLevel
        {
            get { return _attackerCharacterLevel; }
            set { _attackerCharacterLevel = value; }
        }
        /// <summary>
        /// Tag 4 is the last tag declared here; the class has no optional fields, so every instance
        /// writes all four.
        /// </summary>
        private int _defenderCharacterId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"defenderCharacterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int defenderCharacterId
        {
            get { return _defenderCharacterId; }
            set { _defenderCharacterId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Its only field is a required characterId on tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpDailyRewardReq")]
    public class GpDailyRewardReq : global::ProtoBuf.IExtensible
    {

        private int _characterId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"characterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int characterId
        {
            get { return _characterId; }
            set { _characterId = value; }
        }

        /// <summary>
        /// Unknown-field store; fields this contract does not declare survive decoding and encoding
        /// again through it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Returns two indices and two strings; only the milestone string is optional.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpDailyRewardRsp")]
    public class GpDailyRewardRsp : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// dailyRewardIndex and milestoneBonusIndex are both required, so a milestone index is sent
        /// even when milestoneBonusStr is absent.
        /// </summary>
        private int _dailyRewardIndex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dailyRewardIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dailyRewardIndex
        {
            get { return _dailyRewardIndex; }
            set { _dailyRewardIndex = value; }
        }
        /// <summary>
        /// As a required int, 0 here is written and cannot be told apart from "no milestone" by
        /// presence alone.
        /// </summary>
        private int _milestoneBonusIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"milestoneBonusIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int milestoneBonusIndex
        {
            get { return _milestoneBonusIndex; }
            set { _milestoneBonusIndex = value; }
        }
        /// <summary>
        /// A required string with no fallback, so it reads as null if never assigned, while
        /// milestoneBonusStr below reads as "" when absent.
        /// </summary>
        private string _dailyRewardStr;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"dailyRewardStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string dailyRewardStr
        {
            get { return _dailyRewardStr; }
            set { _dailyRewardStr = value; }
        }
        /// <summary>
        /// Check milestoneBonusStrSpecified to tell a missing milestone bonus from one sent as an
        /// empty string.
        /// </summary>
        private string _milestoneBonusStr;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"milestoneBonusStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string milestoneBonusStr
        {
            get { return _milestoneBonusStr ?? ""; }
            set { _milestoneBonusStr = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool milestoneBonusStrSpecified
        {
            get { return _milestoneBonusStr != null; }
            set { if (value == (_milestoneBonusStr == null)) _milestoneBonusStr = value ? this.milestoneBonusStr : (string)null; }
        }
        private bool ShouldSerializemilestoneBonusStr() { return milestoneBonusStrSpecified; }
        private void ResetmilestoneBonusStr() { milestoneBonusStrSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Asks for the reward of a single achievement, named by the required achievementId on tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpAchievementRewardReq")]
    public class GpAchievementRewardReq : global::ProtoBuf.IExtensible
    {

        private int _achievementId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"achievementId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int achievementId
        {
            get { return _achievementId; }
            set { _achievementId = value; }
        }

        /// <summary>
        /// Like every class here, this keeps fields the contract does not declare, so they pass
        /// through decoding and encoding again unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
