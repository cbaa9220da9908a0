/*
 * Answers lookups in the ObjectiveData XML resource, which is parsed on first use and kept in
 * _data; UrlName returns a named Url element's text, and ImageLinks returns an attribute of a
 * named Item.
 */
using System.Xml;
using UnityEngine;

public static class LoadObjectiveXMLData {

	static XmlDocument _data;

	static XmlNode Find (string path) {
		if (_data == null) {
			_data = new XmlDocument();
			_data.LoadXml(((TextAsset)Resources.Load("ObjectiveData")).text);
		}
		return _data.SelectSingleNode(path);
	}

	public static string UrlName (string name) {
		return Find("/ObjectiveData/Url[@name='" + name + "']").InnerText;
	}

	public static string ImageLinks (string contentName, string field) {
		return Find("/ObjectiveData/Item[@name='" + contentName + "']/@" + field).Value;
	}
}
