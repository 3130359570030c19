using System;
using System.Collections.Generic;
using CrmConnectionProject;

// Serializes the command-line values as a list, prints the XML, reads it back and writes example.xml.
var items = new List<string>(args);
var xml = XmlSerializerHelper.Serialize(items);
Console.WriteLine(xml);
var back = (List<string>)XmlSerializerHelper.Deserialize(xml, typeof(List<string>));
XmlSerializerHelper.SerializeToFile(back, "example.xml");
Console.WriteLine("Wrote " + back.Count + " values to example.xml");
