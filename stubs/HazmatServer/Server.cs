// Stand-in for the two web services the program calls (hazmat.asmx and KeyValidationKeyService.asmx):
// a SOAP 1.1 server on 127.0.0.1 that stores materials per account and always refuses licence keys.
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace HazmatServer
{
	public class Server
	{
		private const string ServiceNamespace = "http://www.materials-service.example/";
		private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

		private static string dataFolder;
		private static string version;

		public static void Main(string[] args)
		{
			string port = ConfigurationManager.AppSettings["Port"];
			dataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataFolder"]);
			version = ConfigurationManager.AppSettings["Version"];
			Directory.CreateDirectory(dataFolder);

			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("Serving /hazmat.asmx and /KeyValidationKeyService.asmx on http://127.0.0.1:" + port + "/, data in " + dataFolder);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				try
				{
					Handle(context);
				}
				catch (Exception e)
				{
					Console.WriteLine(e.Message);
				}
				context.Response.Close();
			}
		}

		/// <summary>
		/// Reads the operation element of the SOAP body, runs it and writes the reply, or a fault.
		/// </summary>
		private static void Handle(HttpListenerContext context)
		{
			string path = context.Request.Url.AbsolutePath;
			if (path != "/hazmat.asmx" && path != "/KeyValidationKeyService.asmx")
			{
				context.Response.StatusCode = 404;
				return;
			}
			string operation = "";
			ArrayList reply = null;
			try
			{
				XmlDocument request = new XmlDocument();
				request.Load(context.Request.InputStream);
				XmlElement body = (XmlElement)request.DocumentElement.GetElementsByTagName("Body", SoapNamespace)[0];
				XmlElement call = null;
				foreach (XmlNode node in body.ChildNodes)
				{
					if (node is XmlElement)
					{
						call = (XmlElement)node;
						break;
					}
				}
				// Wrapped literal style: one child element a parameter; a null string is left out.
				Hashtable values = new Hashtable();
				foreach (XmlNode node in call.ChildNodes)
				{
					if (node is XmlElement)
						values[node.LocalName] = node.InnerText;
				}
				if (call.NamespaceURI == ServiceNamespace)
				{
					operation = call.LocalName;
					if (path == "/hazmat.asmx")
						reply = MaterialService(operation, values);
					else
						reply = KeyService(operation, values);
				}
				Console.WriteLine(path + " " + operation + (reply == null ? " unknown" : " " + reply[1]));
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			Write(context, operation, reply);
		}

		private static ArrayList MaterialService(string operation, Hashtable values)
		{
			string userName = (string)values["userName"];
			string password = (string)values["password"];
			switch (operation)
			{
				case "SetMaterial":
					return Result(operation, SetMaterial(userName, password, (string)values["material"]) ? "true" : "false");
				case "RetrieveMaterial":
					return Result(operation, RetrieveMaterial(userName, password, (string)values["refNumber"]));
				case "DeleteMaterial":
					return Result(operation, DeleteMaterial(userName, password, (string)values["material"]) ? "true" : "false");
			}
			return null;
		}

		/// <summary>
		/// The licence server: keys are always refused; only the newest version is told.
		/// </summary>
		private static ArrayList KeyService(string operation, Hashtable values)
		{
			ArrayList reply = null;
			switch (operation)
			{
				case "CheckCustomerIfValid":
					reply = Result(operation, "not found");
					reply.Add("date");
					reply.Add("");
					reply.Add("ip");
					reply.Add("");
					reply.Add("numOfVal");
					reply.Add("");
					reply.Add("serverDate");
					reply.Add("");
					reply.Add("active");
					reply.Add("");
					break;
				case "ActivateCustomer":
					reply = Result(operation, "not found");
					break;
				case "GetZalbeRoVersion":
					reply = Result(operation, "success");
					reply.Add("ver");
					reply.Add(version);
					break;
			}
			return reply;
		}

		private static ArrayList Result(string operation, string value)
		{
			ArrayList reply = new ArrayList();
			reply.Add(operation + "Result");
			reply.Add(value);
			return reply;
		}

		/// <summary>
		/// Writes the reply element (operation + "Response" holding name/value pairs), or a client
		/// fault when the operation was not understood.
		/// </summary>
		private static void Write(HttpListenerContext context, string operation, ArrayList reply)
		{
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = new UTF8Encoding(false);
			XmlWriter writer = XmlWriter.Create(stream, settings);
			writer.WriteStartElement("soap", "Envelope", SoapNamespace);
			writer.WriteStartElement("soap", "Body", SoapNamespace);
			if (reply == null)
			{
				writer.WriteStartElement("soap", "Fault", SoapNamespace);
				writer.WriteElementString("faultcode", "soap:Client");
				writer.WriteElementString("faultstring", "Server did not recognize the operation '" + operation + "'.");
				writer.WriteElementString("detail", "");
				writer.WriteEndElement();
				context.Response.StatusCode = 500;
			}
			else
			{
				writer.WriteStartElement(operation + "Response", ServiceNamespace);
				for (int i = 0; i < reply.Count; i += 2)
					writer.WriteElementString((string)reply[i], ServiceNamespace, (string)reply[i + 1]);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.WriteEndElement();
			writer.Close();
			byte[] bytes = stream.ToArray();
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		}

		#region materials

		// One file an account: the password on the first line, then one '|' record a line. A
		// record's reference number is its last field.

		private static string AccountFile(string userName)
		{
			if (userName == null || userName.Trim() == "" || userName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || userName.IndexOf('\\') >= 0)
				return null;
			return Path.Combine(dataFolder, userName + ".txt");
		}

		private static string Reference(string material)
		{
			return material.Substring(material.LastIndexOf('|') + 1).Trim();
		}

		/// <summary>
		/// The records of the account by reference number; null when the account does not exist
		/// or the password is not its own.
		/// </summary>
		private static Hashtable Open(string userName, string password)
		{
			string file = AccountFile(userName);
			if (file == null || password == null || !File.Exists(file))
				return null;
			string[] lines = File.ReadAllLines(file);
			if (lines.Length == 0 || lines[0] != password)
				return null;
			Hashtable materials = new Hashtable();
			for (int i = 1; i < lines.Length; i++)
			{
				if (lines[i] != "")
					materials[Reference(lines[i])] = lines[i];
			}
			return materials;
		}

		private static void Save(string userName, string password, Hashtable materials)
		{
			ArrayList lines = new ArrayList();
			lines.Add(password);
			lines.AddRange(materials.Values);
			File.WriteAllLines(AccountFile(userName), (string[])lines.ToArray(typeof(string)));
		}

		/// <summary>
		/// Stores the record under its reference number. The first store makes the account with
		/// that password; later ones must give the same password.
		/// </summary>
		private static bool SetMaterial(string userName, string password, string material)
		{
			if (AccountFile(userName) == null || password == null || password == "" || material == null || Reference(material) == "")
				return false;
			Hashtable materials = Open(userName, password);
			if (materials == null)
			{
				if (File.Exists(AccountFile(userName)))
					return false;
				materials = new Hashtable();
			}
			materials[Reference(material)] = material.Replace("\r", "").Replace("\n", " ");
			Save(userName, password, materials);
			return true;
		}

		private static string RetrieveMaterial(string userName, string password, string refNumber)
		{
			Hashtable materials = Open(userName, password);
			if (materials == null || refNumber == null || !materials.ContainsKey(refNumber.Trim()))
				return "";
			return (string)materials[refNumber.Trim()];
		}

		/// <summary>
		/// Deletes the stored record with the reference number of the record given.
		/// </summary>
		private static bool DeleteMaterial(string userName, string password, string material)
		{
			Hashtable materials = Open(userName, password);
			if (materials == null || material == null || !materials.ContainsKey(Reference(material)))
				return false;
			materials.Remove(Reference(material));
			Save(userName, password, materials);
			return true;
		}

		#endregion
	}
}
