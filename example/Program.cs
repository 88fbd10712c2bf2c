/*
 * RoundTrip uses the one serializer to write a message into a fresh MemoryStream, prints its bytes
 * as dash-separated hex, then rewinds and reads a value back as the same type.
 */
using System;
using System.IO;
using RTProto;

// Serializes three messages as a chat client would, prints their bytes and reads each back.
var model = new RTProtoSerializer();

T RoundTrip<T>(T message)
{
	var stream = new MemoryStream();
	model.Serialize(stream, message);
	Console.WriteLine($"{typeof(T).Name}: {BitConverter.ToString(stream.ToArray())}");
	// Writing leaves the position at the end, so reading without this rewind would see no bytes.
	stream.Position = 0;
	return (T)model.Deserialize(stream, null, typeof(T));
}

var login = RoundTrip(new UserLogin { user_seq = 42, token = "secret" });
Console.WriteLine($"  user_seq={login.user_seq} token={login.token}");

var chat = RoundTrip(new Chat { mode = ChatType.Urgent, message = "hello" });
Console.WriteLine($"  mode={chat.mode} message={chat.message}");

var ping = RoundTrip(new Ping { seq = 1, time = 12.5 });
Console.WriteLine($"  seq={ping.seq} time={ping.time}");
