using System;
using System.IO;
using System.Xml.Serialization;

namespace LorroMex.Helper.Serialisation
{
	/// <summary>
	/// Writes objects to XML files and reads them back; failures are logged, not thrown.
	/// </summary>
	public static class FmXmlSerializer
	{
		/// <summary>
		/// Writes the object to the file, creating its folder; false when that failed.
		/// </summary>
		public static bool Serialize(string fileName, object obj)
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(fileName));
				using (StreamWriter writer = new StreamWriter(fileName))
					new XmlSerializer(obj.GetType()).Serialize(writer, obj);
				return true;
			}
			catch (Exception e)
			{
				FmLogging.WriteLine("Speichern von '{0}' fehlgeschlagen: {1}", fileName, e.Message);
				return false;
			}
		}

		/// <summary>
		/// Reads an object of the type from the file; null when that failed.
		/// </summary>
		public static object Deserialize(string fileName, Type type)
		{
			try
			{
				using (StreamReader reader = new StreamReader(fileName))
					return new XmlSerializer(type).Deserialize(reader);
			}
			catch (Exception e)
			{
				FmLogging.WriteLine("Lesen von '{0}' fehlgeschlagen: {1}", fileName, e.Message);
				return null;
			}
		}
	}
}
