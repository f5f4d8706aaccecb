/*
 * Writes a list of PolygonSet objects to an XML file in a folder under the model's path and reads
 * them back, reporting progress through a BackgroundWorker as each set is handled. SaveXml writes
 * one element per set holding its groups, angle list and polygons, with WriteGroup, WritePolygon
 * and JoinDoubles producing the nested parts. LoadXml walks the same structure with
 * TryReadProfile, ReadPolygon and ReadDoubles. Both switch the application culture to the
 * invariant culture while working, so numbers use '.' decimals. LoadXml copies the file to a
 * second path, and SaveXml restores from that copy if writing fails and then deletes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

/// <summary>
/// Element and attribute names all come from ResourceStrings, so the writer and reader match only
/// while they use the same IDs.
/// </summary>
internal class PolygonXmlStore
{
	/// <summary>
	/// Used only to find the model folder that holds the file.
	/// </summary>
	private Model model;
	/// <summary>
	/// Set by LoadXml from the invariant culture. ReadPolygon and ReadDoubles replace commas in
	/// stored numbers with it before parsing.
	/// </summary>
	private char decimalSeparator;
	public PolygonXmlStore(Model model)
	{
		this.model = model;
	}
	/// <summary>
	/// A null or empty polygonSets writes nothing and reports no progress. progress is shared with
	/// the caller, and this call adds progressShare to it in equal steps, one per set.
	/// </summary>
	public void SaveXml(List<PolygonSet> polygonSets, global::System.ComponentModel.BackgroundWorker worker, double progressShare, ref double progress, PrivoRix localization, string fileName)
	{
		if (polygonSets != null)
		{
			int count = polygonSets.Count;
			if (count > 0)
			{
				// LoadXml builds the folder path the same way, so both methods agree on where
				// fileName lives. The folder is created when it is missing.
				string text = model.GetInfo().ModelPath + ResourceStrings.GetResourceString(16786);
				string text2 = text;
				if (Directory.Exists(text))
				{
					text = text + ResourceStrings.GetResourceString(22012) + fileName;
				}
				else
				{
					Directory.CreateDirectory(text);
					text = text + ResourceStrings.GetResourceString(22012) + fileName;
				}
				// text2 is the path of the copy that LoadXml makes of the file. Below it is used
				// only to restore or remove that copy.
				text2 += ResourceStrings.GetResourceString(16502);
				// The current culture is copied before switching to invariant, so ToString on
				// doubles and bools writes culture-independent text that LoadXml can parse.
				global::System.Globalization.CultureInfo cultureInfo = new global::System.Globalization.CultureInfo(Application.CurrentCulture.LCID);
				Application.CurrentCulture = global::System.Globalization.CultureInfo.InvariantCulture;
				global::System.Xml.XmlWriterSettings xmlWriterSettings = new global::System.Xml.XmlWriterSettings();
				xmlWriterSettings.Indent = true;
				xmlWriterSettings.NewLineOnAttributes = false;
				try
				{
					using (global::System.Xml.XmlWriter xmlWriter = global::System.Xml.XmlWriter.Create(text, xmlWriterSettings))
					{
						xmlWriter.WriteStartDocument();
						xmlWriter.WriteStartElement(ResourceStrings.GetResourceString(16467));
						foreach (PolygonSet polygonSet in polygonSets)
						{
							List<PolygonPartGroup> list = polygonSet.GetGroups();
							xmlWriter.WriteStartElement(ResourceStrings.GetResourceString(16429));
							xmlWriter.WriteAttributeString(ResourceStrings.GetResourceString(16447), polygonSet.GetLabel());
							for (int j = 0; j < list.Count; j++)
							{
								WriteGroup(xmlWriter, list[j]);
							}
							xmlWriter.WriteStartElement(ResourceStrings.GetResourceString(16390));
							string text3 = JoinDoubles(polygonSet.GetAngles());
							xmlWriter.WriteString(text3);
							xmlWriter.WriteEndElement();
							xmlWriter.WriteStartElement(ResourceStrings.GetResourceString(16392));
							List<global::Tekla.Structures.Model.Polygon> list2 = polygonSet.GetPolygons();
							for (int k = 0; k < list2.Count; k++)
							{
								WritePolygon(xmlWriter, list2[k]);
							}
							xmlWriter.WriteEndElement();
							xmlWriter.WriteEndElement();
							// Example: with progressShare 30 over 3 sets and progress at 40, the
							// reports are 50, 60 and 70. The int cast truncates any fraction.
							progress += progressShare / polygonSets.Count;
							worker.ReportProgress((int)progress);
						}
						xmlWriter.WriteEndElement();
						xmlWriter.WriteEndDocument();
						xmlWriter.Flush();
						xmlWriter.Close();
					}
					Application.CurrentCulture = cultureInfo;
				}
				catch (Exception ex)
				{
					// A failed write may leave a partial file at text. If LoadXml's copy exists,
					// it is copied back over that file, then deleted, and the error is shown.
					if (GetFileInfo(text2).Exists)
					{
						File.Copy(text2, text, true);
					}
					File.Delete(text2);
					MessageBox.Show(localization.GetText(ResourceStrings.GetResourceString(16614)) + ResourceStrings.GetResourceString(22947) + ex.ToString());
					Application.CurrentCulture = cultureInfo;
				}
				finally
				{
					// This also runs after a successful write, so the copy is removed in that case
					// as well.
					if (GetFileInfo(text2).Exists)
					{
						File.Delete(text2);
					}
				}
			}
		}
	}
	/// <summary>
	/// The key, height, width and flip flag become attributes, followed by the profile polygon and
	/// the distances element. This is the layout that LoadXml and TryReadProfile expect.
	/// </summary>
	private void WriteGroup(global::System.Xml.XmlWriter writer, PolygonPartGroup group)
	{
		writer.WriteStartElement(ResourceStrings.GetResourceString(16606));
		writer.WriteAttributeString(ResourceStrings.GetResourceString(16556), group.GetKey());
		writer.WriteAttributeString(ResourceStrings.GetResourceString(16553), group.GetHeight().ToString());
		writer.WriteAttributeString(ResourceStrings.GetResourceString(16560), group.GetWidth().ToString());
		writer.WriteAttributeString(ResourceStrings.GetResourceString(16574), group.IsFlipped().ToString());
		WritePolygon(writer, group.GetPolygon());
		string text = "";
		writer.WriteStartElement(ResourceStrings.GetResourceString(16518));
		text = JoinDoubles(group.GetDistances());
		writer.WriteString(text);
		writer.WriteEndElement();
		writer.WriteEndElement();
	}
	private void WritePolygon(global::System.Xml.XmlWriter writer, global::Tekla.Structures.Model.Polygon polygon)
	{
		writer.WriteStartElement(ResourceStrings.GetResourceString(16523));
		for (int i = 0; i < polygon.Points.Count; i++)
		{
			global::Tekla.Structures.Geometry3d.Point point = (global::Tekla.Structures.Geometry3d.Point)polygon.Points[i];
			writer.WriteStartElement(ResourceStrings.GetResourceString(16531));
			// Coordinates are rounded to four decimals, so 12.345678 is written as 12.3457.
			writer.WriteAttributeString(ResourceStrings.GetResourceString(21787), Math.Round(point.X, 4).ToString());
			writer.WriteAttributeString(ResourceStrings.GetResourceString(22762), Math.Round(point.Y, 4).ToString());
			writer.WriteAttributeString(ResourceStrings.GetResourceString(22772), Math.Round(point.Z, 4).ToString());
			writer.WriteEndElement();
		}
		writer.WriteEndElement();
	}
	/// <summary>
	/// Each value is appended after the separator from resource 21768. Substring(1) then drops the
	/// first character, where that leading separator began. An empty list returns "".
	/// </summary>
	private string JoinDoubles(List<double> values)
	{
		string text = "";
		int count = values.Count;
		if (count > 0)
		{
			for (int i = 0; i < values.Count; i++)
			{
				text += ResourceStrings.GetResourceString(21768) + values[i].ToString();
			}
			text = text.Substring(1);
		}
		return text;
	}
	/// <summary>
	/// When the file is missing, this adds the whole progressShare at once and returns an empty
	/// list. Otherwise each child of the root becomes one PolygonSet, even when all its groups or
	/// polygons fail to read.
	/// </summary>
	public List<PolygonSet> LoadXml(global::System.ComponentModel.BackgroundWorker worker, double progressShare, ref double progress, string fileName)
	{
		List<PolygonSet> list = new List<PolygonSet>();
		string text = model.GetInfo().ModelPath + ResourceStrings.GetResourceString(16786);
		string text2 = text;
		if (Directory.Exists(text))
		{
			text = text + ResourceStrings.GetResourceString(22012) + fileName;
		}
		else
		{
			Directory.CreateDirectory(text);
			text = text + ResourceStrings.GetResourceString(22012) + fileName;
		}
		text2 += ResourceStrings.GetResourceString(16502);
		if (!GetFileInfo(text).Exists)
		{
			progress += progressShare;
			worker.ReportProgress((int)progress);
			return list;
		}
		// SaveXml restores from this copy at text2 if a later write fails.
		File.Copy(text, text2, true);
		global::System.Globalization.CultureInfo cultureInfo = new global::System.Globalization.CultureInfo(Application.CurrentCulture.LCID);
		Application.CurrentCulture = global::System.Globalization.CultureInfo.InvariantCulture;
		// Under the invariant culture this is '.', so a stored "1,5" is parsed as 1.5.
		this.decimalSeparator = Application.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
		global::System.Xml.XmlDocument xmlDocument = new global::System.Xml.XmlDocument();
		// With no resolver, DTDs or external entities named in the file are not fetched while
		// loading.
		xmlDocument.XmlResolver = null;
		using (StreamReader streamReader = global::System.IO.File.OpenText(text))
		{
			xmlDocument.LoadXml(streamReader.ReadToEnd());
		}
		// LastChild skips a leading XML declaration and lands on the root element that SaveXml
		// closed last.
		global::System.Xml.XmlNode lastChild = xmlDocument.LastChild;
		if (lastChild != null && lastChild.HasChildNodes)
		{
			double num = (double)lastChild.ChildNodes.Count;
			foreach (global::System.Xml.XmlNode xmlNode in lastChild.ChildNodes)
			{
				List<global::Tekla.Structures.Model.Polygon> list2 = new List<global::Tekla.Structures.Model.Polygon>();
				List<double> list3 = new List<double>();
				List<PolygonPartGroup> list4 = new List<PolygonPartGroup>();
				if (xmlNode != null && xmlNode.HasChildNodes)
				{
					foreach (global::System.Xml.XmlNode xmlNode2 in xmlNode.ChildNodes)
					{
						global::Tekla.Structures.Model.Polygon polygon = new global::Tekla.Structures.Model.Polygon();
						string text3 = "";
						double num2 = 0.0;
						double num3 = 0.0;
						bool flag = false;
						if (xmlNode2.Name == ResourceStrings.GetResourceString(16606))
						{
							text3 = xmlNode2.Attributes[ResourceStrings.GetResourceString(16556)].Value;
							// Width is read into num2 and height into num3, using the attribute
							// names WriteGroup writes. They are passed to the PolygonPartGroup
							// constructor in that order.
							num2 = double.Parse(xmlNode2.Attributes[ResourceStrings.GetResourceString(16560)].Value.Replace(',', this.decimalSeparator));
							num3 = double.Parse(xmlNode2.Attributes[ResourceStrings.GetResourceString(16553)].Value.Replace(',', this.decimalSeparator));
							// flag is true only when the attribute text equals resource 16537
							// exactly. Any other value leaves it false.
							if (xmlNode2.Attributes[ResourceStrings.GetResourceString(16574)].Value == ResourceStrings.GetResourceString(16537))
							{
								flag = true;
							}
							List<double> list5;
							// A group whose profile or distances fail to read is dropped rather
							// than added empty.
							if (xmlNode2.HasChildNodes && TryReadProfile(xmlNode2, out polygon, out list5))
							{
								PolygonPartGroup group = new PolygonPartGroup(polygon, list5, text3, num2, num3, flag);
								list4.Add(group);
							}
						}
						else if (xmlNode2.Name == ResourceStrings.GetResourceString(16390))
						{
							list3 = this.ReadDoubles(xmlNode2);
						}
						else if (xmlNode2.Name == ResourceStrings.GetResourceString(16392))
						{
							if (xmlNode2.HasChildNodes)
							{
								foreach (global::System.Xml.XmlNode xmlNode3 in xmlNode2.ChildNodes)
								{
									if (xmlNode3.Name == ResourceStrings.GetResourceString(16523))
									{
										// ReadPolygon returns null for polygons it rejects, and
										// those are skipped here.
										global::Tekla.Structures.Model.Polygon polygon2 = ReadPolygon(xmlNode3);
										if (polygon2 != null)
										{
											list2.Add(polygon2);
										}
									}
								}
							}
						}
					}
				}
				PolygonSet polygonSet = new PolygonSet(list3, list4, list2, xmlNode.Attributes[ResourceStrings.GetResourceString(16447)].Value);
				list.Add(polygonSet);
				// num is the count of root children, so each set adds an equal share whether or
				// not it yielded data.
				progress += progressShare / num;
				worker.ReportProgress((int)progress);
			}
		}
		Application.CurrentCulture = cultureInfo;
		return list;
	}
	/// <summary>
	/// Both outputs start empty, and a later matching child overwrites an earlier one. With no
	/// polygon element, the empty polygon stays and the distances alone decide the result. A
	/// polygon element that ReadPolygon rejects sets polygon to null, and the method returns false.
	/// </summary>
	public bool TryReadProfile(global::System.Xml.XmlNode node, out global::Tekla.Structures.Model.Polygon polygon, out List<double> distances)
	{
		polygon = new global::Tekla.Structures.Model.Polygon();
		distances = new List<double>();
		foreach (global::System.Xml.XmlNode xmlNode in node.ChildNodes)
		{
			if (xmlNode.Name == ResourceStrings.GetResourceString(16523))
			{
				polygon = ReadPolygon(xmlNode);
			}
			else if (xmlNode.Name == ResourceStrings.GetResourceString(16518))
			{
				distances = this.ReadDoubles(xmlNode);
			}
		}
		return polygon != null && distances.Count > 0;
	}
	/// <summary>
	/// Collects point children in order and ignores other elements. Returns null when there are no
	/// points or IsValidPointList rejects them; otherwise MainDialog.GetPolygonFromList builds the
	/// polygon.
	/// </summary>
	public global::Tekla.Structures.Model.Polygon ReadPolygon(global::System.Xml.XmlNode node)
	{
		if (node.HasChildNodes)
		{
			List<global::Tekla.Structures.Geometry3d.Point> list = new List<global::Tekla.Structures.Geometry3d.Point>();
			foreach (global::System.Xml.XmlNode xmlNode in node.ChildNodes)
			{
				if (xmlNode.Name == ResourceStrings.GetResourceString(16531))
				{
					double num = double.Parse(xmlNode.Attributes[ResourceStrings.GetResourceString(21787)].Value.Replace(',', this.decimalSeparator));
					double num2 = double.Parse(xmlNode.Attributes[ResourceStrings.GetResourceString(22762)].Value.Replace(',', this.decimalSeparator));
					double num3 = double.Parse(xmlNode.Attributes[ResourceStrings.GetResourceString(22772)].Value.Replace(',', this.decimalSeparator));
					list.Add(new global::Tekla.Structures.Geometry3d.Point(num, num2, num3));
				}
			}
			if (list != null && list.Count > 0 && this.IsValidPointList(list))
			{
				return RalreDexs_to_profiles_ML052.MainDialog.GetPolygonFromList(list);
			}
		}
		return null;
	}
	/// <summary>
	/// Reads only the first child's text and splits it on single spaces, so "1,5 2,25" gives 1.5
	/// and 2.25. Missing or empty text gives an empty list.
	/// </summary>
	public List<double> ReadDoubles(global::System.Xml.XmlNode node)
	{
		List<double> list = new List<double>();
		if (node.FirstChild != null && node.FirstChild.Value != null)
		{
			if (node.FirstChild.Value != "")
			{
				string[] array = node.FirstChild.Value.Replace(',', this.decimalSeparator).Split(new char[]
				{
					' '
				});
				for (int i = 0; i < array.Length; i++)
				{
					list.Add(double.Parse(array[i]));
				}
			}
		}
		return list;
	}
	/// <summary>
	/// More than four points are accepted without checks. With four or fewer, each point is paired
	/// with the one before it, and index 0 wraps to the last point. So four points test pairs 0–3,
	/// 1–0, 2–1 and 3–2. The list passes as soon as Compare.GT returns true for a pair's distance
	/// and 1.5.
	/// </summary>
	private bool IsValidPointList(List<global::Tekla.Structures.Geometry3d.Point> points)
	{
		bool flag = false;
		int count = points.Count;
		if (count > 4)
		{
			flag = true;
		}
		else
		{
			for (int i = 0; i < points.Count; i++)
			{
				int num = i - 1;
				int num2;
				if (i == 0)
				{
					num2 = points.Count - 1;
				}
				else
				{
					num2 = num;
				}
				if (pelnovel.Compare.GT(global::Tekla.Structures.Geometry3d.Distance.PointToPoint(points[i], points[num2]), 1.5))
				{
					return true;
				}
			}
		}
		return flag;
	}
	/// <summary>
	/// Returns null for an empty path, otherwise a FileInfo whose Exists the callers check.
	/// </summary>
	private FileInfo GetFileInfo(string path)
	{
		FileInfo result = null;
		if (path != "")
		{
			result = new FileInfo(path);
		}
		return result;
	}
}
