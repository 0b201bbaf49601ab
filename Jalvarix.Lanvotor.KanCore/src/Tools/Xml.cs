using System.Xml;

namespace Jalvarix.Lanvotor.Tools
{
	public class Xml
	{
		/// <summary>
		/// Hodnota atributu uzlu, "" když atribut chybí.
		/// </summary>
		public static string SafeAttributeValue(XmlNode node, string name)
		{
			XmlAttribute attribute = node.Attributes == null ? null : node.Attributes[name];
			return attribute == null ? "" : attribute.Value;
		}
	}
}
