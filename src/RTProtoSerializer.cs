/*
 * Serializes and deserializes a fixed set of RTProto message classes and two enums as protobuf-net
 * wire data, using a TypeModel subclass with explicit per-type code. GetKeyImpl turns a Type into
 * its index in knownTypes. Serialize and Deserialize switch on that index to pick the matching
 * static Write or Read overload. Each message Write emits fixed field numbers and wire types, then
 * re-emits stored extension data. Each Read loops over field headers, creating the object on
 * demand. Enum members are mapped to explicit wire integers in both directions, so the knownTypes
 * order and the two dispatch switches must stay aligned.
 */
using System;
using System.Collections;
using ProtoBuf;
using ProtoBuf.Meta;
using RTProto;
public sealed class RTProtoSerializer : TypeModel
{

	/// <summary>
	/// The array index of each type is the key that the dispatch switches use: 0 is ChangeRoom, 5
	/// is ChatType, 7 is MessageType and 11 is UserLoginResult. Inserting or reordering an entry
	/// here without renumbering the cases in both Serialize and Deserialize sends values to the
	/// wrong Write or Read overload.
	/// </summary>
	private static readonly Type[] knownTypes;
	static RTProtoSerializer()
	{
		knownTypes = new Type[] {
			typeof(ChangeRoom), typeof(ChangeRoomResult), typeof(Chat), typeof(ChatNotify), typeof(ChatResult),
			typeof(ChatType), typeof(Connected), typeof(MessageType), typeof(Ping), typeof(Pong),
			typeof(UserLogin), typeof(UserLoginResult)
		};
	}


	
	
	/// <summary>
	/// Writes room_id as field 1 even when it is zero. Contrast the optional int fields of other
	/// messages, which are skipped at zero.
	/// </summary>
	private static void Write(ChangeRoom obj, ProtoWriter writer)
    {
		// Only the exact type is accepted, because the field layout below is known only for that
		// type. A subclass instance is rejected through ThrowUnexpectedSubtype before anything is
		// written.
		if((object)obj.GetType() != typeof(ChangeRoom)) TypeModel.ThrowUnexpectedSubtype(typeof(ChangeRoom), obj.GetType());

        int field = obj.room_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(field, writer);

		// Fields that an earlier Read did not recognise were stored on the object as extension
		// data. Appending them here lets those fields survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads headers until ReadFieldHeader returns zero or less, which ends the message. A non-null
	/// obj has fields merged into it. A null obj is created on the first header, or after the loop
	/// if the message has no fields, so the result is never null.
	/// </summary>
	private static ChangeRoom Read(ChangeRoom obj, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			switch(num){
				case 1:
					// Each new instance is registered with NoteObject as soon as it is created,
					// before any field value is read into it. The same pairing repeats in every
					// branch and after the loop.
					if(obj==null) { obj = new ChangeRoom(); ProtoReader.NoteObject(obj, reader); }
					int val0= reader.ReadInt32();
					obj.room_id = val0;
					break;
				default:
					if(obj==null) { obj = new ChangeRoom(); ProtoReader.NoteObject(obj, reader); }
					// A field number this code does not know is kept as extension data rather than
					// thrown away, so Write can emit it again.
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if(obj == null) { obj = new ChangeRoom(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	
	/// <summary>
	/// The result flag is always written as field 1, but room_id only when it is non-zero. For
	/// example, result=false with room_id=0 produces just the header for field 1 and a varint 0.
	/// </summary>
	private static void Write(ChangeRoomResult obj, ProtoWriter writer)
    {
		if((object)obj.GetType() != typeof(ChangeRoomResult)) TypeModel.ThrowUnexpectedSubtype(typeof(ChangeRoomResult), obj.GetType());

        bool field = obj.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(field, writer);

		int field0= obj.room_id;
        if(field0 != 0)
        {
		    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		    ProtoWriter.WriteInt32(field0, writer);
		}

		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// When field 2 is absent, room_id keeps whatever value obj already held; it is not reset.
	/// </summary>
	private static ChangeRoomResult Read(ChangeRoomResult obj, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			switch(num){
				case 1:
					if(obj==null) { obj = new ChangeRoomResult(); ProtoReader.NoteObject(obj, reader); }
					bool val0= reader.ReadBoolean();
					obj.result = val0;
					break;
			    case 2:
					if(obj==null) { obj = new ChangeRoomResult(); ProtoReader.NoteObject(obj, reader); }
					int val1= reader.ReadInt32();
					obj.room_id = val1;
					break;
				default:
					if(obj==null) { obj = new ChangeRoomResult(); ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if(obj == null) { obj = new ChangeRoomResult(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	
	/// <summary>
	/// The mode is not written as its CLR value. The switch maps each member to a wire number: Room
	/// becomes 0, NewRoomOnly 10, OldRoomOnly 11 and Urgent 20. Any other ChatType value goes to
	/// ThrowEnumException.
	/// </summary>
	private static void Write(Chat obj, ProtoWriter writer)
    {
		if((object)obj.GetType() != typeof(Chat)) TypeModel.ThrowUnexpectedSubtype(typeof(Chat), obj.GetType());

        ChatType field = obj.mode;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch(field)
		{
			case ChatType.Room:
				ProtoWriter.WriteInt32(0, writer);
				break;
			case ChatType.NewRoomOnly:
				ProtoWriter.WriteInt32(10, writer);
				break;
			case ChatType.OldRoomOnly:
				ProtoWriter.WriteInt32(11, writer);
				break;
			case ChatType.Urgent:
				ProtoWriter.WriteInt32(20, writer);
				break;
			default:
				ProtoWriter.ThrowEnumException(writer, field);
				break;
		}

		// The message field is omitted only when it is null. An empty string is still written as
		// field 2 with length zero.
		string field0= obj.message;
        if(field0 != null)
        {
		    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		    ProtoWriter.WriteString(field0, writer);
		}

		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// The local field starts at default(ChatType) and receives the member decoded from the wire
	/// number. A number outside 0, 10, 11 and 20 is passed to ThrowEnumException instead of being
	/// assigned.
	/// </summary>
	private static Chat Read(Chat obj, ProtoReader reader)
	{
		ChatType field = default(ChatType);
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			switch(num){
				case 1:
					if(obj==null) { obj = new Chat(); ProtoReader.NoteObject(obj, reader); }
					int val0 = reader.ReadInt32();
					switch (val0)
					{
						case 0:
							field = ChatType.Room;
							break;
						case 10:
							field = ChatType.NewRoomOnly;
							break;
						case 11:
							field = ChatType.OldRoomOnly;
							break;
						case 20:
							field = ChatType.Urgent;
							break;
						default:
							reader.ThrowEnumException(typeof (ChatType), val0);
							break;
					}
					obj.mode = field;
					break;
			    case 2:
					if(obj==null) { obj = new Chat(); ProtoReader.NoteObject(obj, reader); }
					string val1 = reader.ReadString();
                    // A null from ReadString leaves the existing message untouched rather than
                    // overwriting it.
                    if(val1 != null) obj.message = val1;
					break;
				default:
					if(obj==null) { obj = new Chat(); ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if(obj == null) { obj = new Chat(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	
	/// <summary>
	/// Uses the same mode encoding as Chat, then three optional fields. nickname and message are
	/// skipped when null, and user_seq when it is zero.
	/// </summary>
	private static void Write(ChatNotify obj, ProtoWriter writer)
    {
		if((object)obj.GetType() != typeof(ChatNotify)) TypeModel.ThrowUnexpectedSubtype(typeof(ChatNotify), obj.GetType());

        ChatType field = obj.mode;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch(field)
		{
			case ChatType.Room:
				ProtoWriter.WriteInt32(0, writer);
				break;
			case ChatType.NewRoomOnly:
				ProtoWriter.WriteInt32(10, writer);
				break;
			case ChatType.OldRoomOnly:
				ProtoWriter.WriteInt32(11, writer);
				break;
			case ChatType.Urgent:
				ProtoWriter.WriteInt32(20, writer);
				break;
			default:
				ProtoWriter.ThrowEnumException(writer, field);
				break;
		}

		string field0= obj.nickname;
        if(field0 != null)
        {
		    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		    ProtoWriter.WriteString(field0, writer);
		}

		string field1= obj.message;
        if(field1 != null)
        {
		    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
		    ProtoWriter.WriteString(field1, writer);
		}

		// user_seq here is a long written with WriteInt64. That makes it wider than the int
		// user_seq that UserLogin writes as field 1.
		long field2= obj.user_seq;
        if(field2 != 0)
        {
		    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		    ProtoWriter.WriteInt64(field2, writer);
		}

		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes mode with the same wire-number table as Chat. Fields 2 to 4 are each applied only if
	/// present, so absent ones keep their prior values on a merged obj.
	/// </summary>
	private static ChatNotify Read(ChatNotify obj, ProtoReader reader)
	{
		ChatType field = default(ChatType);
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			switch(num){
				case 1:
					if(obj==null) { obj = new ChatNotify(); ProtoReader.NoteObject(obj, reader); }
					int val0 = reader.ReadInt32();
					switch (val0)
					{
						case 0:
							field = ChatType.Room;
							break;
						case 10:
							field = ChatType.NewRoomOnly;
							break;
						case 11:
							field = ChatType.OldRoomOnly;
							break;
						case 20:
							field = ChatType.Urgent;
							break;
						default:
							reader.ThrowEnumException(typeof (ChatType), val0);
							break;
					}
					obj.mode = field;
					break;
			    case 2:
					if(obj==null) { obj = new ChatNotify(); ProtoReader.NoteObject(obj, reader); }
					string val1 = reader.ReadString();
                    if(val1 != null) obj.nickname = val1;
					break;
			    case 3:
					if(obj==null) { obj = new ChatNotify(); ProtoReader.NoteObject(obj, reader); }
					string val2 = reader.ReadString();
                    if(val2 != null) obj.message = val2;
					break;
			    case 4:
					if(obj==null) { obj = new ChatNotify(); ProtoReader.NoteObject(obj, reader); }
					long val3= reader.ReadInt64();
					obj.user_seq = val3;
					break;
				default:
					if(obj==null) { obj = new ChatNotify(); ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if(obj == null) { obj = new ChatNotify(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	
	/// <summary>
	/// Carries a single boolean that is always written as field 1, plus any extension data.
	/// </summary>
	private static void Write(ChatResult obj, ProtoWriter writer)
    {
		if((object)obj.GetType() != typeof(ChatResult)) TypeModel.ThrowUnexpectedSubtype(typeof(ChatResult), obj.GetType());

        bool field = obj.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(field, writer);

		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static ChatResult Read(ChatResult obj, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			switch(num){
				case 1:
					if(obj==null) { obj = new ChatResult(); ProtoReader.NoteObject(obj, reader); }
					bool val0= reader.ReadBoolean();
					obj.result = val0;
					break;
				default:
					if(obj==null) { obj = new ChatResult(); ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if(obj == null) { obj = new ChatResult(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	
	/// <summary>
	/// Handles ChatType when it is itself the top-level value (key 5). It wraps the enum as field 1
	/// using the same table as the message writers. For example, Urgent produces the field-1 varint
	/// header followed by 20.
	/// </summary>
	private static void Write(ChatType obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch(obj)
		{
			case ChatType.Room:
				ProtoWriter.WriteInt32(0, writer);
				break;
			case ChatType.NewRoomOnly:
				ProtoWriter.WriteInt32(10, writer);
				break;
			case ChatType.OldRoomOnly:
				ProtoWriter.WriteInt32(11, writer);
				break;
			case ChatType.Urgent:
				ProtoWriter.WriteInt32(20, writer);
				break;
			default:
				ProtoWriter.ThrowEnumException(writer, obj);
				break;
		}
	}
	/// <summary>
	/// Unlike the message readers, this calls no ReadFieldHeader and reads a single Int32 directly.
	/// The obj argument is not consulted. The result starts at default(ChatType) and is replaced
	/// only by a recognised wire number.
	/// </summary>
	private static ChatType Read(ChatType obj, ProtoReader reader)
	{
		ChatType ret = default(ChatType);
		int value = reader.ReadInt32();
		switch(value)
		{
		    case 0:
			    ret = ChatType.Room;
				break;
		    case 10:
			    ret = ChatType.NewRoomOnly;
				break;
		    case 11:
			    ret = ChatType.OldRoomOnly;
				break;
		    case 20:
			    ret = ChatType.Urgent;
				break;
			default:
                reader.ThrowEnumException(typeof (ChatType), value);
			    break;
		}
		return ret;
	}
	
	/// <summary>
	/// dummy is written only when non-zero. A Connected with dummy=0 and no extension data
	/// therefore produces an empty body, and reading that body still yields a new instance.
	/// </summary>
	private static void Write(Connected obj, ProtoWriter writer)
    {
		if((object)obj.GetType() != typeof(Connected)) TypeModel.ThrowUnexpectedSubtype(typeof(Connected), obj.GetType());

        uint field = obj.dummy;
        if(field != 0)
        {
		    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		    ProtoWriter.WriteUInt32(field, writer);
		}

		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static Connected Read(Connected obj, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			switch(num){
				case 1:
					if(obj==null) { obj = new Connected(); ProtoReader.NoteObject(obj, reader); }
					uint val0= reader.ReadUInt32();
					obj.dummy = val0;
					break;
				default:
					if(obj==null) { obj = new Connected(); ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if(obj == null) { obj = new Connected(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	
	/// <summary>
	/// Maps all ten MessageType members to their wire numbers, from UserLogin as 1 to Pong as 5001.
	/// For example, ChatNotify is written as field 1 with value 2101. Any other value goes to
	/// ThrowEnumException.
	/// </summary>
	private static void Write(MessageType obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch(obj)
		{
			case MessageType.UserLogin:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case MessageType.ChangeRoom:
				ProtoWriter.WriteInt32(10, writer);
				break;
			case MessageType.Chat:
				ProtoWriter.WriteInt32(11, writer);
				break;
			case MessageType.Connected:
				ProtoWriter.WriteInt32(1000, writer);
				break;
			case MessageType.Ping:
				ProtoWriter.WriteInt32(1001, writer);
				break;
			case MessageType.UserLoginResult:
				ProtoWriter.WriteInt32(2000, writer);
				break;
			case MessageType.ChangeRoomResult:
				ProtoWriter.WriteInt32(2001, writer);
				break;
			case MessageType.ChatResult:
				ProtoWriter.WriteInt32(2100, writer);
				break;
			case MessageType.ChatNotify:
				ProtoWriter.WriteInt32(2101, writer);
				break;
			case MessageType.Pong:
				ProtoWriter.WriteInt32(5001, writer);
				break;
			default:
				ProtoWriter.ThrowEnumException(writer, obj);
				break;
		}
	}
	/// <summary>
	/// Inverts the table in the writer above. For example, reading 2100 yields ChatResult and
	/// reading 1001 yields Ping. The obj argument is unused, and unrecognised numbers go to
	/// ThrowEnumException.
	/// </summary>
	private static MessageType Read(MessageType obj, ProtoReader reader)
	{
		MessageType ret = default(MessageType);
		int value = reader.ReadInt32();
		switch(value)
		{
		    case 1:
			    ret = MessageType.UserLogin;
				break;
		    case 10:
			    ret = MessageType.ChangeRoom;
				break;
		    case 11:
			    ret = MessageType.Chat;
				break;
		    case 1000:
			    ret = MessageType.Connected;
				break;
		    case 1001:
			    ret = MessageType.Ping;
				break;
		    case 2000:
			    ret = MessageType.UserLoginResult;
				break;
		    case 2001:
			    ret = MessageType.ChangeRoomResult;
				break;
		    case 2100:
			    ret = MessageType.ChatResult;
				break;
		    case 2101:
			    ret = MessageType.ChatNotify;
				break;
		    case 5001:
			    ret = MessageType.Pong;
				break;
			default:
                reader.ThrowEnumException(typeof (MessageType), value);
			    break;
		}
		return ret;
	}
	
	/// <summary>
	/// seq is always written as a varint. time is a double written with the Fixed64 wire type, so
	/// it always takes eight bytes whatever its value.
	/// </summary>
	private static void Write(Ping obj, ProtoWriter writer)
    {
		if((object)obj.GetType() != typeof(Ping)) TypeModel.ThrowUnexpectedSubtype(typeof(Ping), obj.GetType());

        int field = obj.seq;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(field, writer);

        double field0= obj.time;
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
		ProtoWriter.WriteDouble(field0, writer);

		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static Ping Read(Ping obj, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			switch(num){
				case 1:
					if(obj==null) { obj = new Ping(); ProtoReader.NoteObject(obj, reader); }
					int val0= reader.ReadInt32();
					obj.seq = val0;
					break;
			    case 2:
					if(obj==null) { obj = new Ping(); ProtoReader.NoteObject(obj, reader); }
					double val1= reader.ReadDouble();
					obj.time = val1;
					break;
				default:
					if(obj==null) { obj = new Ping(); ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if(obj == null) { obj = new Ping(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	
	/// <summary>
	/// Pong has exactly the same field layout as Ping, so bytes produced for a Ping decode as a
	/// Pong with the same seq and time.
	/// </summary>
	private static void Write(Pong obj, ProtoWriter writer)
    {
		if((object)obj.GetType() != typeof(Pong)) TypeModel.ThrowUnexpectedSubtype(typeof(Pong), obj.GetType());

        int field = obj.seq;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(field, writer);

        double field0= obj.time;
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
		ProtoWriter.WriteDouble(field0, writer);

		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static Pong Read(Pong obj, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			switch(num){
				case 1:
					if(obj==null) { obj = new Pong(); ProtoReader.NoteObject(obj, reader); }
					int val0= reader.ReadInt32();
					obj.seq = val0;
					break;
			    case 2:
					if(obj==null) { obj = new Pong(); ProtoReader.NoteObject(obj, reader); }
					double val1= reader.ReadDouble();
					obj.time = val1;
					break;
				default:
					if(obj==null) { obj = new Pong(); ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if(obj == null) { obj = new Pong(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	
	/// <summary>
	/// user_seq is always written, even at zero, while token is written only when it is non-null.
	/// </summary>
	private static void Write(UserLogin obj, ProtoWriter writer)
    {
		if((object)obj.GetType() != typeof(UserLogin)) TypeModel.ThrowUnexpectedSubtype(typeof(UserLogin), obj.GetType());

        int field = obj.user_seq;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(field, writer);

        string field0= obj.token;
        if(field0 != null)
        {
		    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		    ProtoWriter.WriteString(field0, writer);
		}

		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static UserLogin Read(UserLogin obj, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			switch(num){
				case 1:
					if(obj==null) { obj = new UserLogin(); ProtoReader.NoteObject(obj, reader); }
					int val0= reader.ReadInt32();
					obj.user_seq = val0;
					break;
			    case 2:
					if(obj==null) { obj = new UserLogin(); ProtoReader.NoteObject(obj, reader); }
					string val1 = reader.ReadString();
                    if(val1 != null) obj.token = val1;
					break;
				default:
					if(obj==null) { obj = new UserLogin(); ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if(obj == null) { obj = new UserLogin(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	
	/// <summary>
	/// Same layout and zero and null rules as ChangeRoomResult: result is always field 1, and
	/// room_id is field 2 only when non-zero.
	/// </summary>
	private static void Write(UserLoginResult obj, ProtoWriter writer)
    {
		if((object)obj.GetType() != typeof(UserLoginResult)) TypeModel.ThrowUnexpectedSubtype(typeof(UserLoginResult), obj.GetType());

        bool field = obj.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(field, writer);

		int field0= obj.room_id;
        if(field0 != 0)
        {
		    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		    ProtoWriter.WriteInt32(field0, writer);
		}

		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static UserLoginResult Read(UserLoginResult obj, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			switch(num){
				case 1:
					if(obj==null) { obj = new UserLoginResult(); ProtoReader.NoteObject(obj, reader); }
					bool val0= reader.ReadBoolean();
					obj.result = val0;
					break;
			    case 2:
					if(obj==null) { obj = new UserLoginResult(); ProtoReader.NoteObject(obj, reader); }
					int val1= reader.ReadInt32();
					obj.room_id = val1;
					break;
				default:
					if(obj==null) { obj = new UserLoginResult(); ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if(obj == null) { obj = new UserLoginResult(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	
	/// <summary>
	/// Returns the position of the type in knownTypes, or -1 when it is not there. The comparison
	/// is by exact Type, so a derived class also gets -1.
	/// </summary>
	protected override int GetKeyImpl(Type type)
	{
		return ((IList)knownTypes).IndexOf(type);
	}
	
	/// <summary>
	/// The key comes from GetKeyImpl and selects the Write overload. Enum keys 5 and 7 unbox value
	/// to the enum type. A key outside 0 to 11 matches no case and writes nothing.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter writer)
	{
		switch(key)
		{
			case 0:
				Write((ChangeRoom)value, writer);
				break;
			case 1:
				Write((ChangeRoomResult)value, writer);
				break;
			case 2:
				Write((Chat)value, writer);
				break;
			case 3:
				Write((ChatNotify)value, writer);
				break;
			case 4:
				Write((ChatResult)value, writer);
				break;
			case 5:
				Write((ChatType)value, writer);
				break;
			case 6:
				Write((Connected)value, writer);
				break;
			case 7:
				Write((MessageType)value, writer);
				break;
			case 8:
				Write((Ping)value, writer);
				break;
			case 9:
				Write((Pong)value, writer);
				break;
			case 10:
				Write((UserLogin)value, writer);
				break;
			case 11:
				Write((UserLoginResult)value, writer);
				break;
		}
	}
	
	/// <summary>
	/// value is an existing instance to merge into, or null. Casting null to a message class is
	/// allowed and lets Read create the object. Keys 5 and 7 go through helpers because a null
	/// cannot be unboxed to an enum. Unknown keys return null.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoReader reader)
	{
		switch(key)
		{
			case 0:
				return Read((ChangeRoom)value, reader);
			case 1:
				return Read((ChangeRoomResult)value, reader);
			case 2:
				return Read((Chat)value, reader);
			case 3:
				return Read((ChatNotify)value, reader);
			case 4:
				return Read((ChatResult)value, reader);
			case 5:
				return ReadChatType(value, reader);
			case 6:
				return Read((Connected)value, reader);
			case 7:
				return ReadMessageType(value, reader);
			case 8:
				return Read((Ping)value, reader);
			case 9:
				return Read((Pong)value, reader);
			case 10:
				return Read((UserLogin)value, reader);
			case 11:
				return Read((UserLoginResult)value, reader);
			default:
				return null;
		}
	}


    /// <summary>
    /// Substitutes default(ChatType) when value is null so the unbox cannot fail. Read ignores its
    /// first argument, so both branches return the same boxed member decoded from the stream.
    /// </summary>
    internal static object ReadChatType(object value, ProtoReader reader) { if(value==null) return Read(default(ChatType), reader); else return Read((ChatType)value, reader); }

    /// <summary>
    /// This follows the same null rule as ReadChatType, applied to MessageType.
    /// </summary>
    internal static object ReadMessageType(object value, ProtoReader reader) { if(value==null) return Read(default(MessageType), reader); else return Read((MessageType)value, reader); }
}
