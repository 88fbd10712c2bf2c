using ProtoBuf;
// The message types of the chat protocol that RTProtoSerializer reads and writes. Each class keeps
// the fields it does not know in its extension data, so they can be written out again.
namespace RTProto
{
	public class ChangeRoom : Extensible
	{
		public int room_id;
	}

	public class ChangeRoomResult : Extensible
	{
		public bool result;
		public int room_id;
	}

	public class Chat : Extensible
	{
		public ChatType mode;
		public string message;
	}

	public class ChatNotify : Extensible
	{
		public ChatType mode;
		public string nickname;
		public string message;
		public long user_seq;
	}

	public class ChatResult : Extensible
	{
		public bool result;
	}

	public class Connected : Extensible
	{
		public uint dummy;
	}

	public class Ping : Extensible
	{
		public int seq;
		public double time;
	}

	public class Pong : Extensible
	{
		public int seq;
		public double time;
	}

	public class UserLogin : Extensible
	{
		public int user_seq;
		public string token;
	}

	public class UserLoginResult : Extensible
	{
		public bool result;
		public int room_id;
	}

	/// <summary>
	/// Each value is its wire number.
	/// </summary>
	public enum ChatType
	{
		Room = 0,
		NewRoomOnly = 10,
		OldRoomOnly = 11,
		Urgent = 20
	}

	public enum MessageType
	{
		UserLogin = 1,
		ChangeRoom = 10,
		Chat = 11,
		Connected = 1000,
		Ping = 1001,
		UserLoginResult = 2000,
		ChangeRoomResult = 2001,
		ChatResult = 2100,
		ChatNotify = 2101,
		Pong = 5001
	}
}
