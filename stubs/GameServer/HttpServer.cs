// Stand-in of the game's HTTP server (not rebuilt): the transport HttpMgr talks to. It reads each request
// as HttpMgr sends it and answers with the headers HttpMgr checks, signed with the same net key.
using System;
using System.IO;
using System.Net;

/// <summary>POSTs at /ipman/{conn,data,pd,gate,rd,gift,gm}.do and /wns/master.do. A request carries the
/// headers cmd, user, compress ("1": the body is gzip) and sign (MD5 of body, cmd, user and the net key, see
/// Security.Page_Load); the reply carries CMD, ERRORCODE, COMPRESS, SIGN and COOKIE and a protobuf body.</summary>
public sealed class HttpServer
{
	/// <summary>The net key both sides sign with (HttpMgr.netkey).</summary>
	public const string NetKey = "YOUR_NET_KEY";

	/// <summary>ERRORCODE values: 0 answered; 1 the request's sign is wrong; 2 no answer for that cmd.</summary>
	public const int BadSign = 1, UnknownCmd = 2;

	static readonly string[] Endpoints = { "/ipman/conn.do", "/ipman/data.do", "/ipman/pd.do", "/ipman/gate.do",
		"/ipman/rd.do", "/ipman/gift.do", "/ipman/gm.do", "/wns/master.do" };

	readonly HttpListener m_Listener = new HttpListener();
	readonly string m_Prefix;
	readonly GameActions m_Game;
	readonly ProtoMsgSerializer m_Serializer = new ProtoMsgSerializer();

	public HttpServer(int port, GameActions game)
	{
		m_Prefix = "http://127.0.0.1:" + port + "/";
		m_Listener.Prefixes.Add(m_Prefix);
		m_Game = game;
	}

	/// <summary>Answers one request at a time until the process ends.</summary>
	public void Run()
	{
		m_Listener.Start();
		Console.WriteLine("GameServer listening on " + m_Prefix);
		while (true)
		{
			HttpListenerContext context = m_Listener.GetContext();
			try
			{
				Answer(context.Request, context.Response);
			}
			catch (Exception e)
			{
				Console.WriteLine("GameServer: " + context.Request.Headers["cmd"] + " failed: " + e);
				context.Response.StatusCode = 500;
			}
			context.Response.Close();
		}
	}

	void Answer(HttpListenerRequest request, HttpListenerResponse response)
	{
		if (request.HttpMethod != "POST" || Array.IndexOf(Endpoints, request.Url.AbsolutePath) < 0)
		{
			response.StatusCode = 404;
			return;
		}
		string cmd = request.Headers["cmd"] ?? string.Empty;
		string user = request.Headers["user"] ?? string.Empty;
		MemoryStream body = new MemoryStream();
		request.InputStream.CopyTo(body);
		byte[] data = request.Headers["compress"] == "1" ? ByteCompress2.Decompress(body.ToArray()).ToArray() : body.ToArray();

		object reply = null;
		int code = 0;
		if (Sign(data, cmd, user) != request.Headers["sign"])
		{
			code = BadSign;
		}
		else
		{
			reply = m_Game.Answer(cmd, user, data);
			code = reply == null ? UnknownCmd : 0;
		}
		Console.WriteLine("GameServer: " + request.Url.AbsolutePath + " " + cmd + " -> " + code);

		MemoryStream m = new MemoryStream();
		if (reply != null)
		{
			m_Serializer.Serialize(m, reply);
		}
		byte[] raw = m.ToArray();
		bool compress = raw.Length > 100;
		byte[] bytes = compress ? ByteCompress2.Compress(raw).ToArray() : raw;
		response.Headers["CMD"] = cmd;
		response.Headers["ERRORCODE"] = code.ToString();
		response.Headers["COMPRESS"] = compress ? "1" : "0";
		response.Headers["SIGN"] = Sign(raw, cmd, user);
		response.Headers["COOKIE"] = "session=" + user;
		response.ContentType = "application/octet-stream";
		response.OutputStream.Write(bytes, 0, bytes.Length);
	}

	static string Sign(byte[] data, string cmd, string user)
	{
		return Security.Page_Load(data, Security.StrToByte(cmd), Security.StrToByte(user), Security.StrToByte(NetKey));
	}
}
