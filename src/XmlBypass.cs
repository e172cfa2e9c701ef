/*
 * Reads typed values from XML attributes and nodes, returning a caller-given default when the node
 * is null or its text does not parse, and builds an XmlDocument from a string. Each reader parses
 * InnerText on its own, and no state is shared.
 */
using System;
using System.Xml;
using System.IO;

public static class XmlBypass
{
    public static float GetFloat(XmlAttribute attrib) {
        return GetFloat(attrib, 0);
    }

    public static float GetFloat(XmlAttribute attrib, float @default = 0) {
        float value;
        // TryParse follows the current culture's number format here, so text it rejects yields
        // @default.
        if (attrib != null && float.TryParse(attrib.InnerText, out value))
        {
            return value;
        }
        return @default;
    }

    public static string GetString(this XmlNode node, string @default = "") {
        return (node == null ? @default : node.InnerText);
    }

    public static int GetInt(this XmlNode node, int @default = 0) {
        int value;
        if (node != null && int.TryParse(node.InnerText, out value))
        {
            return value;
        }
        return @default;
    }

    public static float GetFloat(this XmlNode node, float @default = 0) {
        float value;
        if (node != null && float.TryParse(node.InnerText, out value))
        {
            return value;
        }
        return @default;
    }

    public static bool GetBoolean(this XmlNode node, bool @default = false) {
        // A missing node reads as "", so it returns @default.
        string value = (node == null ? "" : node.InnerText);

        int intValue = 0;
        // Any integer text counts as a flag: "0" gives false, and "2" or "-1" gives true.
        if (int.TryParse(value, out intValue))
        {
            return intValue != 0;
        }

        // The match ignores case. Other text, such as "on", leaves @default as it is.
        switch(value.ToLower()) {
            case "yes":
            case "true":
                @default = true;
                break;
            case "no":
            case "false":
                @default = false;
                break;
        }
        return @default;
    }
    public static XmlDocument ParseString(string xml)
    {
        XmlDocument xmldoc = new XmlDocument();
        // With no resolver, Load does not fetch external resources that the text refers to.
        xmldoc.XmlResolver = null;
        xmldoc.Load(new StringReader(xml));
        return xmldoc;
    }
}
