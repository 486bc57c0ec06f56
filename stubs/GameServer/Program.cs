// Stand-in for the game's servers: entry point. Run: dotnet run --project stubs/GameServer -- [port] [httpPort] [folder]
// (chat on 7000 and HTTP on 7080 by default, 127.0.0.1 only). Each line typed is sent to the chat clients as a data packet;
// "close" closes their connections.
using System;
using System.Threading;

namespace GameServer {
	static class Program {
		static void Main(string[] args) {
			ChatServer chat = new ChatServer(args.Length > 0 ? int.Parse(args[0]) : 7000);
			chat.Start();
			Console.WriteLine("GameServer: chat listening on 127.0.0.1:" + chat.Port);
			HttpServer http = new HttpServer(args.Length > 1 ? int.Parse(args[1]) : 7080, args.Length > 2 ? args[2] : ".");
			http.Start();
			Console.WriteLine("GameServer: http on http://127.0.0.1:" + http.Port + "/ serving " + (args.Length > 2 ? args[2] : "."));
			string line;
			while ((line = Console.ReadLine()) != null) {
				if (line == "close") {
					chat.CloseAll();
				} else {
					chat.Send(ChatServer.DataFrame(line));
				}
			}
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
