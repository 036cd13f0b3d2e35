/*
 * Converts objects to and from compact XML strings. The class shares the framework serializer's
 * name inside this namespace, which is why that serializer is written with its full namespace.
 */
using System.IO;
using System.Text;
using System.Xml;

namespace BveTool.MotornoiseAudition
{
	internal static class XmlSerializer
	{
		/// <summary>
		/// シリアライズ可能なオブジェクトをXML文字列に変換する。
		/// </summary>
		internal static string Serialize<T>(T obj) 
			where T : class
		{
			var sb = new StringBuilder();
			var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = false;
			settings.NewLineHandling = NewLineHandling.None;
			using (var xml = XmlWriter.Create(sb, settings))
			{
				serializer.Serialize(xml, obj);
				return sb.ToString();
			}
		}
		/// <summary>
		/// シリアライズ可能なオブジェクトをXML文字列から生成する。
		/// </summary>
		internal static T Deserialize<T>(string str) 
			where T : class
		{
			try
			{
				var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
				using (StringReader sr = new StringReader(str))
				using (var xr = XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
					return (serializer.Deserialize(xr)) as T;
			}
			catch
			{
				// Any parse failure, or a result that is not a T, yields null rather than an
				// exception.
				return default(T);
			}
		}
	}
}
