using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Elvilix.ToolsAndExtensions
{
    /// <summary>
    /// Writes an XML element as a JSON property for a script file. Attributes and child elements
    /// become properties, children with a repeated name become an array, an element with only
    /// text becomes a string, and the text of an element that also has attributes goes into
    /// "text". Attributes and child elements named in IgnoreList are left out.
    /// Example: &lt;menu group="1"&gt;&lt;item&gt;a&lt;/item&gt;&lt;item&gt;b&lt;/item&gt;&lt;/menu&gt; gives
    /// "menu": {"group": "1", "item": ["a", "b"]},
    /// </summary>
    public class XmlToJson
    {
        public List<string> IgnoreList { get; } = new List<string>();

        /// <summary>
        /// "name": value, followed by a line break, so that several results can follow each other
        /// inside one object literal.
        /// </summary>
        public string MakeJson(XmlElement element)
        {
            var sb = new StringBuilder();
            appendString(sb, element.Name);
            sb.Append(": ");
            appendValue(sb, element);
            sb.Append(",\r\n");
            return sb.ToString();
        }

        private void appendValue(StringBuilder sb, XmlElement element)
        {
            var properties = new List<string>();
            var children = new Dictionary<string, List<XmlElement>>();
            var text = new StringBuilder();
            foreach (XmlNode node in element.ChildNodes)
            {
                if (node is XmlElement child)
                {
                    if (IgnoreList.Contains(child.Name))
                        continue;
                    if (!children.ContainsKey(child.Name))
                    {
                        children.Add(child.Name, new List<XmlElement>());
                        properties.Add(child.Name);
                    }
                    children[child.Name].Add(child);
                }
                else if (node is XmlText || node is XmlCDataSection)
                {
                    text.Append(node.Value);
                }
            }

            var attributes = new List<XmlAttribute>();
            foreach (XmlAttribute attribute in element.Attributes)
            {
                if (!IgnoreList.Contains(attribute.Name))
                    attributes.Add(attribute);
            }

            if (attributes.Count == 0 && properties.Count == 0)
            {
                appendString(sb, text.ToString());
                return;
            }

            sb.Append('{');
            bool first = true;
            foreach (XmlAttribute attribute in attributes)
            {
                first = appendName(sb, attribute.Name, first);
                appendString(sb, attribute.Value);
            }
            foreach (string name in properties)
            {
                first = appendName(sb, name, first);
                List<XmlElement> list = children[name];
                if (list.Count == 1)
                {
                    appendValue(sb, list[0]);
                    continue;
                }
                sb.Append('[');
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0)
                        sb.Append(", ");
                    appendValue(sb, list[i]);
                }
                sb.Append(']');
            }
            if (text.ToString().Trim() != "")
            {
                appendName(sb, "text", first);
                appendString(sb, text.ToString());
            }
            sb.Append('}');
        }

        private static bool appendName(StringBuilder sb, string name, bool first)
        {
            if (!first)
                sb.Append(", ");
            appendString(sb, name);
            sb.Append(": ");
            return false;
        }

        private static void appendString(StringBuilder sb, string value)
        {
            sb.Append('"');
            foreach (char c in value)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ')
                            sb.AppendFormat("\\u{0:x4}", (int)c);
                        else
                            sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }
    }
}
