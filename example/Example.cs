/*
 * Parses an inline item document and prints its name, count, price and lit children as string,
 * int, float and boolean, and its size attribute as float, using the XmlBypass readers.
 */
#:project ../src/XmlBypass.csproj
#:property Nullable=disable
using System;
using System.Xml;

XmlDocument doc = XmlBypass.ParseString("<item size=\"2.5\"><name>Lamp</name><count>3</count><price>9.5</price><lit>yes</lit></item>");
XmlNode item = doc.DocumentElement;
Console.WriteLine(item.SelectSingleNode("name").GetString());
Console.WriteLine(item.SelectSingleNode("count").GetInt());
Console.WriteLine(item.SelectSingleNode("price").GetFloat());
Console.WriteLine(XmlBypass.GetFloat(item.Attributes["size"]));
Console.WriteLine(item.SelectSingleNode("lit").GetBoolean());
