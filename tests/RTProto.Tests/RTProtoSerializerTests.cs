/*
 * Tests that pin the exact bytes RTProtoSerializer writes for every protocol message and enum, and
 * check that reading those bytes gives the values back. Write and Read both use hyphen-separated
 * uppercase hex, so each expected string in a test doubles as input to Read. All tests share one
 * static serializer instance.
 */
using System;
using System.IO;
using ProtoBuf;
using RTProto;
using Xunit;

public class RTProtoSerializerTests
{
	private static readonly RTProtoSerializer model = new RTProtoSerializer();

	private static string Write(object obj)
	{
		var stream = new MemoryStream();
		model.Serialize(stream, obj);
		// BitConverter.ToString joins uppercase hex pairs with hyphens, so the bytes 8 and 5
		// become "08-05".
		return BitConverter.ToString(stream.ToArray());
	}

	private static T Read<T>(string hex, object into = null)
	{
		// An empty string is handled apart because splitting it yields one empty piece, which is
		// no byte.
		byte[] bytes = hex.Length == 0 ? new byte[0] : Array.ConvertAll(hex.Split('-'), b => Convert.ToByte(b, 16));
		// When into is given, the read fills that object rather than a new one, as ReadingRules
		// shows.
		return (T)model.Deserialize(new MemoryStream(bytes), into, typeof(T));
	}

	[Fact]
	public void Login()
	{
		Assert.Equal("08-07-12-02-61-62", Write(new UserLogin { user_seq = 7, token = "ab" }));
		var login = Read<UserLogin>("08-07-12-02-61-62");
		Assert.Equal(7, login.user_seq);
		Assert.Equal("ab", login.token);

		Assert.Equal("08-01-10-03", Write(new UserLoginResult { result = true, room_id = 3 }));
		var result = Read<UserLoginResult>("08-01-10-03");
		Assert.True(result.result);
		Assert.Equal(3, result.room_id);
	}

	[Fact]
	public void RoomChange()
	{
		Assert.Equal("08-05", Write(new ChangeRoom { room_id = 5 }));
		Assert.Equal(5, Read<ChangeRoom>("08-05").room_id);

		Assert.Equal("08-01-10-05", Write(new ChangeRoomResult { result = true, room_id = 5 }));
		var result = Read<ChangeRoomResult>("08-01-10-05");
		Assert.True(result.result);
		Assert.Equal(5, result.room_id);
	}

	[Fact]
	public void Chat()
	{
		// Each wire string is the enum's number as a one-byte varint, for example 20 becomes 0x14.
		foreach(var (mode, wire) in new[] { (ChatType.Room, "00"), (ChatType.NewRoomOnly, "0A"), (ChatType.OldRoomOnly, "0B"), (ChatType.Urgent, "14") })
		{
			Assert.Equal("08-" + wire + "-12-02-68-69", Write(new Chat { mode = mode, message = "hi" }));
			var chat = Read<Chat>("08-" + wire + "-12-02-68-69");
			Assert.Equal(mode, chat.mode);
			Assert.Equal("hi", chat.message);

			// The tags follow field number times eight plus wire type: 0x08 is field 1 varint,
			// 0x12 is field 2 length-prefixed, 0x1A is field 3 length-prefixed and 0x20 is field 4
			// varint.
			string notify = "08-" + wire + "-12-01-61-1A-01-62-20-09";
			Assert.Equal(notify, Write(new ChatNotify { mode = mode, nickname = "a", message = "b", user_seq = 9 }));
			var read = Read<ChatNotify>(notify);
			Assert.Equal(mode, read.mode);
			Assert.Equal("a", read.nickname);
			Assert.Equal("b", read.message);
			Assert.Equal(9L, read.user_seq);
		}

		Assert.Equal("08-01", Write(new ChatResult { result = true }));
		Assert.True(Read<ChatResult>("08-01").result);
	}

	[Fact]
	public void ConnectionAndKeepAlive()
	{
		Assert.Equal("08-02", Write(new Connected { dummy = 2 }));
		Assert.Equal(2u, Read<Connected>("08-02").dummy);

		// 0x11 is field 2 with fixed64 wire type, followed by the eight little-endian bytes of the
		// double 1.5.
		string wire = "08-03-11-00-00-00-00-00-00-F8-3F";
		Assert.Equal(wire, Write(new Ping { seq = 3, time = 1.5 }));
		var ping = Read<Ping>(wire);
		Assert.Equal(3, ping.seq);
		Assert.Equal(1.5, ping.time);

		Assert.Equal(wire, Write(new Pong { seq = 3, time = 1.5 }));
		var pong = Read<Pong>(wire);
		Assert.Equal(3, pong.seq);
		Assert.Equal(1.5, pong.time);
	}

	[Fact]
	public void EnumsAsRootValues()
	{
		// 5001 becomes the varint 0x89 0x27: the low seven bits give 9 with the continuation bit
		// set, and the rest gives 39.
		Assert.Equal("08-89-27", Write(MessageType.Pong));
		Assert.Equal(MessageType.Pong, Read<MessageType>("08-89-27"));

		Assert.Equal("08-0B", Write(ChatType.OldRoomOnly));
		Assert.Equal(ChatType.OldRoomOnly, Read<ChatType>("08-0B"));
	}

	[Fact]
	public void UnknownFieldsPassThrough()
	{
		// Fields 3 and 4 are not declared on ChangeRoom, so they are kept in extension data and
		// written back after room_id.
		Assert.Equal("08-05-18-07-22-01-78", Write(Read<ChangeRoom>("08-05-18-07-22-01-78")));
	}

	private class SubChat : Chat { }
	private class Unlisted { }

	[Fact]
	public void Refusals()
	{
		var error = Assert.Throws<InvalidOperationException>(() =>
			model.SerializeWithLengthPrefix(new MemoryStream(), new SubChat(), typeof(Chat), PrefixStyle.Base128, 1));
		Assert.Contains("Unexpected sub-type", error.Message);

		// Enum values outside the declared set are refused on both write and read.
		Assert.Throws<ProtoException>(() => Write(new Chat { mode = (ChatType)5 }));
		Assert.Throws<ProtoException>(() => Write((MessageType)3));
		Assert.Throws<ProtoException>(() => Read<ChatNotify>("08-05"));
		Assert.Throws<ProtoException>(() => Read<MessageType>("08-02"));
		Assert.Throws<InvalidOperationException>(() => Write(new Unlisted()));
	}

	[Fact]
	public void ZeroFieldsWrittenOrLeftOut()
	{
		// A zero in field 1 of these types is still written as 08-00, while later zero or null
		// fields are left out. Connected writes nothing at all.
		Assert.Equal("08-00", Write(new ChangeRoom()));
		Assert.Equal("08-00", Write(new UserLogin()));
		Assert.Equal("08-00", Write(new ChangeRoomResult()));
		Assert.Equal("08-00", Write(new UserLoginResult()));
		Assert.Equal("08-00", Write(new ChatResult()));
		Assert.Equal("08-00", Write(new ChatNotify()));
		Assert.Equal("", Write(new Connected()));
	}

	[Fact]
	public void NullStringLeftOutEmptyStringWritten()
	{
		Assert.Equal("08-00", Write(new Chat()));
		Assert.Equal("08-00-12-00", Write(new Chat { message = "" }));
		Assert.Equal("", Read<Chat>("08-00-12-00").message);
	}

	[Fact]
	public void NegativeRoomIdIsTenByteVarint()
	{
		// A negative int is sign-extended to 64 bits, so it takes ten varint bytes.
		Assert.Equal("08-FF-FF-FF-FF-FF-FF-FF-FF-FF-01", Write(new ChangeRoom { room_id = -1 }));
		Assert.Equal(-1, Read<ChangeRoom>("08-FF-FF-FF-FF-FF-FF-FF-FF-FF-01").room_id);
	}

	[Fact]
	public void ReadingRules()
	{
		// Empty input still yields an object, not null.
		Assert.NotNull(Read<UserLoginResult>(""));
		// When field 1 is repeated, the last value wins.
		Assert.Equal(2, Read<ChangeRoom>("08-01-08-02").room_id);

		var existing = new UserLogin { user_seq = 1, token = "t" };
		// Only user_seq is present in the input, so token keeps its earlier value.
		var read = Read<UserLogin>("08-05", existing);
		Assert.Same(existing, read);
		Assert.Equal(5, read.user_seq);
		Assert.Equal("t", read.token);
	}
}
