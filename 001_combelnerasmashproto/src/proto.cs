/*
 * Defines the protobuf-net message contracts used at sign-in: a general login reply, login and
 * binding requests and replies for each social network, a binding reply that carries a network
 * type and id, and a request that names a character to clear by device serial and network ids.
 * Each class only holds data. protobuf-net reads the ProtoMember attributes to map properties to
 * wire field numbers, and it calls the public parameterless constructor when decoding. Required
 * members are plain fields that are written even at their default value. Optional members keep a
 * nullable or reference backing field whose null means absent, and expose it through a Specified
 * flag plus ShouldSerialize and Reset methods that the serializer consults before writing. Every
 * class also keeps an extension slot, so fields it does not declare survive a decode and
 * re-encode.
 */
using ProtoBuf;
using System;
namespace com.belnera.smash.proto
{
    /// <summary>
    /// Reply to a login. Tags 1 to 3 are required and carry the login kind, session and user. Tags
    /// 4 and 5 hold optional encryption settings, and tags 6 to 10 hold optional names and login
    /// streak data. A peer matches fields by tag number, not by property name. Renaming a property
    /// leaves the bytes unchanged, but renumbering a member breaks decoding against the other side.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginRsp")]
    public class LoginRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds an empty instance through this constructor and then assigns each
        /// field it reads, so any member missing from the bytes keeps its null or zero backing
        /// value.
        /// </summary>
        public LoginRsp() {}
        
        private com.belnera.smash.proto.LoginType _loginType;
        /// <summary>
        /// TwosComplement writes the enum's integer as a plain varint. IsRequired makes the member
        /// be written even when it equals the enum's zero value, which protobuf-net would otherwise
        /// leave out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"loginType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public com.belnera.smash.proto.LoginType loginType
        {
            get { return _loginType; }
            set { _loginType = value; }
        }
        private string _sessionId;
        /// <summary>
        /// Required string with no fallback in its getter: a fresh instance returns null here until
        /// a value is assigned or decoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sessionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sessionId
        {
            get { return _sessionId; }
            set { _sessionId = value; }
        }
        private int _userId;
        /// <summary>
        /// Because the member is required, it is sent even when it is 0. Under TwosComplement a
        /// negative id takes ten bytes, since a protobuf int32 varint is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Null means the method was neither received nor set. This is what separates an absent
        /// method from an explicit 0.
        /// </summary>
        private int? _encryptionMethod;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"encryptionMethod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int encryptionMethod
        {
            // Reads 0 when the value is absent, so callers that must tell a real 0 from a missing
            // value check encryptionMethodSpecified instead.
            get { return _encryptionMethod ?? default(int); }
            set { _encryptionMethod = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool encryptionMethodSpecified
        {
            get { return _encryptionMethod != null; }
            // Acts only when the requested state differs from the current one. Marking an absent
            // value present stores the getter's fallback, so an unset method followed by Specified
            // = true becomes an explicit 0 that will be serialized. Marking a present value absent
            // nulls it. A request that matches the current state changes nothing and keeps the
            // value.
            set { if (value == (_encryptionMethod == null)) _encryptionMethod = value ? this.encryptionMethod : (int?)null; }
        }
        /// <summary>
        /// protobuf-net and System.ComponentModel look up ShouldSerialize and Reset methods by the
        /// property name they end with. These private methods are therefore the hooks that keep an
        /// absent field off the wire and clear it, and they must be renamed together with the
        /// property.
        /// </summary>
        private bool ShouldSerializeencryptionMethod() { return encryptionMethodSpecified; }
        private void ResetencryptionMethod() { encryptionMethodSpecified = false; }
    
        /// <summary>
        /// Unlike the other optional members, this one needs no nullable wrapper, because the array
        /// reference itself is null when no key is present.
        /// </summary>
        private byte[] _encryptionKey;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "encryptionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] encryptionKey
        {
            // The fallback for a byte array is null itself, so this getter can return null, unlike
            // the string and number getters. Callers must check it before reading the key.
            get { return _encryptionKey ?? default(byte[]); }
            set { _encryptionKey = value; }
        }
        [global::System.ComponentModel.Browsable(false), global::System.Xml.Serialization.XmlIgnore]
        public bool encryptionKeySpecified
        {
            get { return _encryptionKey != null; }
            // Because the getter falls back to null, setting this flag to true on an absent key
            // assigns null again and leaves the key absent. The key only counts as present once an
            // array is assigned to encryptionKey, and an empty array counts too.
            set { if (value == (_encryptionKey == null)) _encryptionKey = value ? this.encryptionKey : (byte[])null; }
        }
        private bool ShouldSerializeencryptionKey() { return encryptionKeySpecified; }
        private void ResetencryptionKey() { encryptionKeySpecified = false; }
    
        private string _loginName;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "loginName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string loginName
        {
            // Falls back to an empty string, so an empty name and a missing name read the same
            // through this getter. loginNameSpecified tells them apart.
            get { return _loginName ?? ""; }
            set { _loginName = value; }
        }
        [global::System.ComponentModel.Browsable(false), global::System.Xml.Serialization.XmlIgnore]
        public bool loginNameSpecified
        {
            get { return _loginName != null; }
            // Setting the flag to true on an absent name stores an empty string, which is then
            // sent as a present but empty field.
            set { if (value == (_loginName == null)) _loginName = value ? this.loginName : (string)null; }
        }
        private bool ShouldSerializeloginName() { return loginNameSpecified; }
        private void ResetloginName() { loginNameSpecified = false; }
    
        /// <summary>
        /// Example: a reply that carries only tags 1 to 3 leaves both counts null, so
        /// continuousLoginCount and cumulativeLoginCount read 0 with their Specified flags false. A
        /// reply that carries tag 7 with value 0 reads the same 0, but
        /// continuousLoginCountSpecified is true.
        /// </summary>
        private int? _continuousLoginCount;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"continuousLoginCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int continuousLoginCount
        {
            get { return _continuousLoginCount ?? default(int); }
            set { _continuousLoginCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool continuousLoginCountSpecified
        {
            get { return _continuousLoginCount != null; }
            set { if (value == (_continuousLoginCount == null)) _continuousLoginCount = value ? this.continuousLoginCount : (int?)null; }
        }
        private bool ShouldSerializecontinuousLoginCount() { return continuousLoginCountSpecified; }
        private void ResetcontinuousLoginCount() { continuousLoginCountSpecified = false; }
    
        private int? _cumulativeLoginCount;
        /// <summary>
        /// Tag 8 is independent of tag 7. Nothing here keeps the cumulative count at or above the
        /// consecutive count, and either one may arrive without the other.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"cumulativeLoginCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cumulativeLoginCount
        {
            get { return _cumulativeLoginCount ?? default(int); }
            set { _cumulativeLoginCount = value; }
        }
        [global::System.ComponentModel.Browsable(false), global::System.Xml.Serialization.XmlIgnore]
        public bool cumulativeLoginCountSpecified
        {
            get { return _cumulativeLoginCount != null; }
            set { if (value == (_cumulativeLoginCount == null)) _cumulativeLoginCount = value ? this.cumulativeLoginCount : (int?)null; }
        }
        private bool ShouldSerializecumulativeLoginCount() { return cumulativeLoginCountSpecified; }
        private void ResetcumulativeLoginCount() { cumulativeLoginCountSpecified = false; }
    
        /// <summary>
        /// The nullable backing keeps three states: absent, false and true. The getter reports
        /// absent as false.
        /// </summary>
        private bool? _firstLoginToday;
        /// <summary>
        /// With the default DataFormat a bool goes on the wire as a varint 0 or 1. Setting
        /// firstLoginTodaySpecified to true on an absent value stores and sends an explicit false.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"firstLoginToday", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool firstLoginToday
        {
            get { return _firstLoginToday ?? default(bool); }
            set { _firstLoginToday = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool firstLoginTodaySpecified
        {
            get { return _firstLoginToday != null; }
            set { if (value == (_firstLoginToday == null)) _firstLoginToday = value ? this.firstLoginToday : (bool?)null; }
        }
        private bool ShouldSerializefirstLoginToday() { return firstLoginTodaySpecified; }
        private void ResetfirstLoginToday() { firstLoginTodaySpecified = false; }
    
        private string _userName;
        /// <summary>
        /// Tag 10 is a separate field from loginName at tag 6. Both fall back to an empty string
        /// and each has its own presence flag, so one can be sent without the other.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userName
        {
            get { return _userName ?? ""; }
            set { _userName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool userNameSpecified
        {
            get { return _userName != null; }
            set { if (value == (_userName == null)) _userName = value ? this.userName : (string)null; }
        }
        private bool ShouldSerializeuserName() { return userNameSpecified; }
        private void ResetuserName() { userNameSpecified = false; }
    
        /// <summary>
        /// Holds the raw data of field numbers this class does not declare. protobuf-net fills it
        /// while decoding, so bytes from a peer with a larger schema are kept and written back on
        /// re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation. With createIfMissing false it returns the existing
        /// store or null; with true it creates one on first use. The ref lets the helper store the
        /// new object in the field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds just two required members and no optional ones, so it has no Specified flags: a
    /// network type enum at tag 1 and that network's id string at tag 2. Unlike the
    /// network-specific replies, it carries no user id or session.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginSocialBindingRsp")]
    public class LoginSocialBindingRsp : global::ProtoBuf.IExtensible
    {
        public LoginSocialBindingRsp() {}
        
        private com.belnera.smash.proto.SocialNetworkType _socialType;
        /// <summary>
        /// Written as a varint even when it is the enum's zero value, because it is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"socialType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public com.belnera.smash.proto.SocialNetworkType socialType
        {
            get { return _socialType; }
            set { _socialType = value; }
        }
        private string _snId;
        /// <summary>
        /// The per-network messages keep their network id in sn_id at tag 1, while this one is at
        /// tag 2, so the two kinds of body cannot be decoded as each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"snId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string snId
        {
            get { return _snId; }
            set { _snId = value; }
        }
        /// <summary>
        /// Each contract keeps its own extension store, so unknown fields read into one message are
        /// written back only when that same instance is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Three required strings at tags 1 to 3. LoginQqReq and both Weibo requests use the same three
    /// tags and types and only add fields from tag 4 on. A LoginQqBindingReq body therefore decodes
    /// as a LoginQqReq with buildName and version absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginQqBindingReq")]
    public class LoginQqBindingReq : global::ProtoBuf.IExtensible
    {
        public LoginQqBindingReq() {}
        
        private string _sn_id;
        /// <summary>
        /// Required, with no fallback in its getter, so this reads null until a value is assigned
        /// or decoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "sn_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sn_id
        {
            get { return _sn_id; }
            set { _sn_id = value; }
        }
        private string _serial_number;
        /// <summary>
        /// Required here and in the login requests, but optional at tag 1 of
        /// LoginClearCharacterReq, so the same property name has a different tag and rule there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "serial_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string serial_number
        {
            get { return _serial_number; }
            set { _serial_number = value; }
        }
        private string _user_name;
        /// <summary>
        /// Third required string. Like the others it returns null, not an empty string, when never
        /// assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            get { return _user_name; }
            set { _user_name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Required sn_id, user_id and session_id at tags 1 to 3. LoginRsp orders these differently,
    /// with the session at tag 2 and the user at tag 3. A body of this type therefore cannot be
    /// read as a LoginRsp, because its int at tag 2 would not fit a string field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginQqBindingRsp")]
    public class LoginQqBindingRsp : global::ProtoBuf.IExtensible
    {
        public LoginQqBindingRsp() {}
        
        private string _sn_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "sn_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sn_id
        {
            get { return _sn_id; }
            set { _sn_id = value; }
        }
        private int _user_id;
        /// <summary>
        /// Required int, so it is sent as a varint even when it is 0. With TwosComplement, negative
        /// values take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private string _session_id;
        /// <summary>
        /// Session string at tag 3. LoginRsp carries its session at tag 2 under the name sessionId.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_id
        {
            get { return _session_id; }
            set { _session_id = value; }
        }
        /// <summary>
        /// Extension slot for tags beyond 3, so a reply that also carries tags 4 or 5 keeps them
        /// when decoded into this type and re-encoded.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Login request that repeats the three required identity strings of the binding request and
    /// adds optional buildName and version at tags 4 and 5. Those two are left out of the bytes
    /// when they were never set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginQqReq")]
    public class LoginQqReq : global::ProtoBuf.IExtensible
    {
        public LoginQqReq() {}
        
        private string _sn_id;
        /// <summary>
        /// Required network id at tag 1, with no fallback, so it is null until it is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "sn_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sn_id
        {
            get { return _sn_id; }
            set { _sn_id = value; }
        }
        private string _serial_number;
        /// <summary>
        /// Required device serial. The same tag and name appear in the binding request, so both can
        /// be filled from one value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "serial_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string serial_number
        {
            get { return _serial_number; }
            set { _serial_number = value; }
        }
        private string _user_name;
        /// <summary>
        /// Required user name at tag 3. Its getter has no empty-string fallback, unlike the
        /// optional strings below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            get { return _user_name; }
            set { _user_name = value; }
        }
        private string _buildName;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "buildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string buildName
        {
            // Falls back to an empty string. Assigning null through the setter makes the field
            // absent again, which has the same effect as setting buildNameSpecified to false.
            get { return _buildName ?? ""; }
            set { _buildName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool buildNameSpecified
        {
            get { return _buildName != null; }
            // Example: with buildName unset, setting buildNameSpecified to true stores an empty
            // string, so tag 4 is sent with zero length. Setting the flag to false afterwards
            // drops tag 4 again.
            set { if (value == (_buildName == null)) _buildName = value ? this.buildName : (string)null; }
        }
        private bool ShouldSerializebuildName() { return buildNameSpecified; }
        private void ResetbuildName() { buildNameSpecified = false; }
    
        private string _version;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string version
        {
            // Optional string at tag 5 that reads as an empty string when absent. Check
            // versionSpecified to know whether the sender supplied it.
            get { return _version ?? ""; }
            set { _version = value; }
        }
        [global::System.ComponentModel.Browsable(false), global::System.Xml.Serialization.XmlIgnore]
        public bool versionSpecified
        {
            get { return _version != null; }
            set { if (value == (_version == null)) _version = value ? this.version : (string)null; }
        }
        private bool ShouldSerializeversion() { return versionSpecified; }
        private void Resetversion() { versionSpecified = false; }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Adds to the binding reply's three required fields the same optional encryption pair as
    /// LoginRsp, at the same tags 4 and 5. The types share no base class or interface, so code
    /// reading the pair has to handle each reply type on its own.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginQqRsp")]
    public class LoginQqRsp : global::ProtoBuf.IExtensible
    {
        public LoginQqRsp() {}
        
        private string _sn_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "sn_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sn_id
        {
            get { return _sn_id; }
            set { _sn_id = value; }
        }
        private int _user_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private string _session_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_id
        {
            get { return _session_id; }
            set { _session_id = value; }
        }
        private int? _encryptionMethod;
        /// <summary>
        /// Optional method number. It reads 0 when absent, and an explicit 0 is told apart only
        /// through encryptionMethodSpecified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "encryptionMethod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int encryptionMethod
        {
            get { return _encryptionMethod ?? default(int); }
            set { _encryptionMethod = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool encryptionMethodSpecified
        {
            get { return _encryptionMethod != null; }
            // Setting this flag to true on an absent method stores 0 and makes it be sent. Setting
            // it to false nulls the value so tag 4 is left out.
            set { if (value == (_encryptionMethod == null)) _encryptionMethod = value ? this.encryptionMethod : (int?)null; }
        }
        private bool ShouldSerializeencryptionMethod() { return encryptionMethodSpecified; }
        private void ResetencryptionMethod() { encryptionMethodSpecified = false; }
    
        private byte[] _encryptionKey;
        /// <summary>
        /// Optional key bytes at tag 5. The getter returns null when no key was received.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "encryptionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] encryptionKey
        {
            get { return _encryptionKey ?? default(byte[]); }
            set { _encryptionKey = value; }
        }
        [global::System.ComponentModel.Browsable(false), global::System.Xml.Serialization.XmlIgnore]
        public bool encryptionKeySpecified
        {
            get { return _encryptionKey != null; }
            // Setting this flag to true cannot create a key, because the getter's fallback is
            // null. Only assigning an array makes the key present.
            set { if (value == (_encryptionKey == null)) _encryptionKey = value ? this.encryptionKey : (byte[])null; }
        }
        private bool ShouldSerializeencryptionKey() { return encryptionKeySpecified; }
        private void ResetencryptionKey() { encryptionKeySpecified = false; }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Has the same wire layout as LoginQqBindingReq, field for field. Only the contract name
    /// differs, and protobuf does not write that name into the bytes, so which network a body
    /// belongs to cannot be read from the body itself.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginWeiboBindingReq")]
    public class LoginWeiboBindingReq : global::ProtoBuf.IExtensible
    {
        public LoginWeiboBindingReq() {}
        
        private string _sn_id;
        /// <summary>
        /// Required network id at tag 1, with the same no-fallback getter as in the other requests.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "sn_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sn_id
        {
            get { return _sn_id; }
            set { _sn_id = value; }
        }
        private string _serial_number;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "serial_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string serial_number
        {
            get { return _serial_number; }
            set { _serial_number = value; }
        }
        private string _user_name;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            get { return _user_name; }
            set { _user_name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same tags, types and required rules as LoginQqBindingRsp, so the same bytes decode into
    /// either class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginWeiboBindingRsp")]
    public class LoginWeiboBindingRsp : global::ProtoBuf.IExtensible
    {
        public LoginWeiboBindingRsp() {}
        
        private string _sn_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "sn_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sn_id
        {
            get { return _sn_id; }
            set { _sn_id = value; }
        }
        private int _user_id;
        /// <summary>
        /// Required int user id. It is written as a varint even at 0, at tag 2 as in the other
        /// network replies.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private string _session_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_id
        {
            get { return _session_id; }
            set { _session_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same layout as LoginQqReq: three required identity strings, then optional buildName at tag 4
    /// and version at tag 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginWeiboReq")]
    public class LoginWeiboReq : global::ProtoBuf.IExtensible
    {
        public LoginWeiboReq() {}
        
        private string _sn_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "sn_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sn_id
        {
            get { return _sn_id; }
            set { _sn_id = value; }
        }
        private string _serial_number;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "serial_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string serial_number
        {
            get { return _serial_number; }
            set { _serial_number = value; }
        }
        private string _user_name;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            get { return _user_name; }
            set { _user_name = value; }
        }
        private string _buildName;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "buildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string buildName
        {
            // An absent build name reads as an empty string. buildNameSpecified reports whether it
            // will be sent.
            get { return _buildName ?? ""; }
            set { _buildName = value; }
        }
        [global::System.ComponentModel.Browsable(false), global::System.Xml.Serialization.XmlIgnore]
        public bool buildNameSpecified
        {
            get { return _buildName != null; }
            set { if (value == (_buildName == null)) _buildName = value ? this.buildName : (string)null; }
        }
        private bool ShouldSerializebuildName() { return buildNameSpecified; }
        private void ResetbuildName() { buildNameSpecified = false; }
    
        private string _version;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string version
        {
            // Optional version at tag 5, left off the wire while null. Its Specified setter
            // follows the same state rules as buildName's.
            get { return _version ?? ""; }
            set { _version = value; }
        }
        [global::System.ComponentModel.Browsable(false), global::System.Xml.Serialization.XmlIgnore]
        public bool versionSpecified
        {
            get { return _version != null; }
            set { if (value == (_version == null)) _version = value ? this.version : (string)null; }
        }
        private bool ShouldSerializeversion() { return versionSpecified; }
        private void Resetversion() { versionSpecified = false; }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same layout as LoginQqRsp: three required identity fields plus the optional encryption
    /// method and key at tags 4 and 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginWeiboRsp")]
    public class LoginWeiboRsp : global::ProtoBuf.IExtensible
    {
        public LoginWeiboRsp() {}
        
        private string _sn_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "sn_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sn_id
        {
            get { return _sn_id; }
            set { _sn_id = value; }
        }
        private int _user_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private string _session_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_id
        {
            get { return _session_id; }
            set { _session_id = value; }
        }
        private int? _encryptionMethod;
        /// <summary>
        /// Read as 0 when absent. Its presence is carried only by the nullable backing field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "encryptionMethod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int encryptionMethod
        {
            get { return _encryptionMethod ?? default(int); }
            set { _encryptionMethod = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool encryptionMethodSpecified
        {
            get { return _encryptionMethod != null; }
            set { if (value == (_encryptionMethod == null)) _encryptionMethod = value ? this.encryptionMethod : (int?)null; }
        }
        private bool ShouldSerializeencryptionMethod() { return encryptionMethodSpecified; }
        private void ResetencryptionMethod() { encryptionMethodSpecified = false; }
    
        private byte[] _encryptionKey;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "encryptionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] encryptionKey
        {
            // As in the other replies, this getter returns null when no key is present, so callers
            // check for null or use encryptionKeySpecified before reading the bytes.
            get { return _encryptionKey ?? default(byte[]); }
            set { _encryptionKey = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool encryptionKeySpecified
        {
            get { return _encryptionKey != null; }
            set { if (value == (_encryptionKey == null)) _encryptionKey = value ? this.encryptionKey : (byte[])null; }
        }
        private bool ShouldSerializeencryptionKey() { return encryptionKeySpecified; }
        private void ResetencryptionKey() { encryptionKeySpecified = false; }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// All three members are optional, so an empty instance encodes to zero bytes. Each of the
    /// device serial and the two network ids is written only if it was set, and the receiver can
    /// tell an unset id from an empty one by tag presence.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginClearCharacterReq")]
    public class LoginClearCharacterReq : global::ProtoBuf.IExtensible
    {
        public LoginClearCharacterReq() {}
        
        private string _serial_number;
        /// <summary>
        /// Optional here, unlike the required serial_number at tag 2 of the login and binding
        /// requests. Assigning an empty string still marks it present.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "serial_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string serial_number
        {
            get { return _serial_number ?? ""; }
            set { _serial_number = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool serial_numberSpecified
        {
            get { return _serial_number != null; }
            set { if (value == (_serial_number == null)) _serial_number = value ? this.serial_number : (string)null; }
        }
        private bool ShouldSerializeserial_number() { return serial_numberSpecified; }
        private void Resetserial_number() { serial_numberSpecified = false; }
    
        private string _qq_sn_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "qq_sn_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string qq_sn_id
        {
            // Returns an empty string when absent. qq_sn_idSpecified is the only way to tell a
            // missing id from an empty one.
            get { return _qq_sn_id ?? ""; }
            set { _qq_sn_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool qq_sn_idSpecified
        {
            get { return _qq_sn_id != null; }
            set { if (value == (_qq_sn_id == null)) _qq_sn_id = value ? this.qq_sn_id : (string)null; }
        }
        private bool ShouldSerializeqq_sn_id() { return qq_sn_idSpecified; }
        private void Resetqq_sn_id() { qq_sn_idSpecified = false; }
    
        private string _weibo_sn_id;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "weibo_sn_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string weibo_sn_id
        {
            // Same rules as qq_sn_id, at tag 3. Setting weibo_sn_idSpecified to true on an absent
            // id stores and sends an empty string.
            get { return _weibo_sn_id ?? ""; }
            set { _weibo_sn_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool weibo_sn_idSpecified
        {
            get { return _weibo_sn_id != null; }
            set { if (value == (_weibo_sn_id == null)) _weibo_sn_id = value ? this.weibo_sn_id : (string)null; }
        }
        private bool ShouldSerializeweibo_sn_id() { return weibo_sn_idSpecified; }
        private void Resetweibo_sn_id() { weibo_sn_idSpecified = false; }
    
        /// <summary>
        /// Keeps any fields this request does not declare, so a body with extra tags re-encodes
        /// without losing them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
