using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using pelnovel;
using CS_GARVEFEN_Export_GALSANEX;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using Constants = CS_GARVEFEN_Export_GALSANEX.Constants; // pelnovel has a Constants too: the exporter's is meant
using Boolean = System.Boolean; // the host API has a Boolean class too

class ModelFileExporter
{
  private Model model;
  private ExportModel xmlContent;
  private string fileName;
  private string validationErrors;
  private PrivoRix localization;

  private bool confirmReplaceFile;
  private bool confirmRemainForAll;

  public ModelFileExporter(Model m, ExportModel xmc, string fn, PrivoRix l)
  {

    this.model = m;
    this.xmlContent = xmc;
    this.localization = l;

    this.confirmReplaceFile = true;

    // An empty name goes to the default file in the model folder. Otherwise a name with no folder,
    // or only a root backslash, is put in the default subfolder of the model; a name with a
    // leading backslash is resolved against the model folder; any other name is used as given.
    if (fn == String.Empty)
    {
      this.fileName = System.IO.Path.Combine(this.model.GetInfo().ModelPath, Constants.defaultFullName);
    }
    else
    {
      getTrueFileName(ref fn);

      String drName = Path.GetDirectoryName(fn);

      if (drName == String.Empty || drName == "\\")
      {
        // Every leading backslash is removed, because Path.Combine would treat a rooted second
        // part as absolute and drop the model path.
        while (fn.StartsWith("\\"))
          fn = fn.Substring(1);

        this.fileName = System.IO.Path.Combine(this.model.GetInfo().ModelPath, Constants.defaultFolderName, fn);
      }
      else
      {
        if (fn.StartsWith("\\"))
        {
          while (fn.StartsWith("\\"))
            fn = fn.Substring(1);

          this.fileName = System.IO.Path.Combine(this.model.GetInfo().ModelPath, fn);
        }
        else
        {
          this.fileName = fn;
        }
      }
    }

    this.validationErrors = "";
  }

  public void ExportPart(Tekla.Structures.Model.Part p, String planName, int matchIDUsed)
  {
    CS_Advanced_Model_Labels.FileNameGenerator fng = new CS_Advanced_Model_Labels.FileNameGenerator(p, planName, matchIDUsed);

    String exportFN = fng.GetExportFileName();

    // расширение имени файла
    String ext = System.IO.Path.GetExtension(this.fileName);

    // проверенное полное имя файла
    String checkedFN = getCheckedFileName(this.fileName);

    // имя файла
    String swFileName = System.IO.Path.GetFileName(checkedFN);

    // имя папки
    String swFileDir = System.IO.Path.GetDirectoryName(checkedFN);

    String resultFN = String.Empty;

    // With no per-part name from the generator, the checked base name is kept. Otherwise the
    // generated name is formatted into the checked folder together with the base extension, or the
    // default extension when the base has none.
    if (String.IsNullOrEmpty(exportFN))
    {
      if (String.IsNullOrEmpty(swFileName))
        resultFN = System.IO.Path.Combine(checkedFN, String.IsNullOrEmpty(ext) ? ResourceStrings.GetString(13037) : ext);
      else
        resultFN = System.IO.Path.Combine(swFileDir, swFileName);
    }
    else
    {
      resultFN = System.IO.Path.Combine(swFileDir, String.Format(ResourceStrings.GetString(14139), exportFN, String.IsNullOrEmpty(ext) ? ResourceStrings.GetString(13037) : ext));
    }

    // действительное имя файла
    this.fileName = getValidXmlFileName(resultFN);
  }

  public void WriteXmlFile(List<Constants.AttributeProperties> RRList)
  {
    if (this.xmlContent == null)
      return;

    // осуществляем запись XML-файла
    String saveFileName = this.fileName;
    FileInfo saveFileInfo = getFileInfo(saveFileName);

    // Если файл с таким именем уже существует, то
    if (saveFileInfo.Exists)
    {
      if (confirmReplaceFile)
      {
        // выставляем диалод с выбором записи в новый файл
        ReplaceDialog rd = new ReplaceDialog(saveFileInfo.Name, localization);
        if (rd.ShowDialog() == DialogResult.Yes)
        {
          this.confirmRemainForAll = true;
        }
        else
        {
          this.confirmRemainForAll = false;
        }

        // Once the user ticks "use for all", no further dialog is shown and the last answer in
        // confirmRemainForAll is applied to every file that already exists.
        this.confirmReplaceFile = !rd.GetUseForAll();
      }

      // The answer "No", or the answer kept from an earlier file, writes to a numbered copy and
      // leaves the existing file as it is.
      if (!this.confirmRemainForAll)
      {
        getUniqueFileName(saveFileInfo, ref saveFileName);
      }
    }

    // папка для сохдания файла
    String fileDir = Path.GetDirectoryName(saveFileName);

    // создаём папку если таковой не существует
    if (!Directory.Exists(fileDir))
    {
      Directory.CreateDirectory(fileDir);
    }

    // The current culture is switched to invariant for the whole write, so numbers formatted
    // without an explicit culture, such as the contour area, use a dot as the decimal separator.
    CultureInfo prevCI = new CultureInfo(Application.CurrentCulture.LCID); // сохраняем текущие региональные настройки
    Application.CurrentCulture = CultureInfo.InvariantCulture; // устанавливаем инвариатные региональные настройки для экспорта
    XmlWriterSettings settings = new XmlWriterSettings();
    settings.Indent = true;
    settings.NewLineOnAttributes = false;

    try
    {
      using (XmlWriter xml_writer = XmlWriter.Create(saveFileName, settings))
      {
        // начало документа
        xml_writer.WriteStartDocument();
        // корневой элемент
        xml_writer.WriteStartElement(ResourceStrings.GetString(10953));
        // схема
        xml_writer.WriteAttributeString(ResourceStrings.GetString(10997), ResourceStrings.GetString(11005));

        // элемент с информацией о файле
        xml_writer.WriteStartElement(ResourceStrings.GetString(11001));
        xml_writer.WriteAttributeString(ResourceStrings.GetString(10980), xmlContent.creationDate);
        xml_writer.WriteAttributeString(ResourceStrings.GetString(13540), xmlContent.creatorName);
        // записываем свойства XML-элемента
        writePropsToXDoc(xml_writer, RRList);
        // закрываем элемент с информацией о файле
        xml_writer.WriteEndElement();

        // элемент с информацией об объекте
        xml_writer.WriteStartElement(ResourceStrings.GetString(10989));
        // описание объекта
        writeDescriptionToXmlWriter(xml_writer, xmlContent.descriptions.description);

        // цикл по дочерним описаниям
        List<PartExportItem> xdList = xmlContent.descriptions.childDescriptions;
        for (int iCount = 0; iCount < xdList.Count; iCount++)
        {
          // описание
          writeDescriptionToXmlWriter(xml_writer, xdList[iCount]);
        }

        // цикл по описаниям ошибок и предупреждений
        List<PartExportItem> xdList1 = xmlContent.descriptions.errorsWarnings;
        for (int iCount = 0; iCount < xdList1.Count; iCount++)
        {
          // описание
          writeDescriptionToXmlWriter(xml_writer, xdList1[iCount]);
        }

        // закрываем элемент с информацией об объекте
        xml_writer.WriteEndElement();

        // запись информации о контурах
        xml_writer.WriteStartElement(ResourceStrings.GetString(10900));
        xml_writer.WriteStartElement(ResourceStrings.GetString(10908));

        // записываем описания контуров
        List<ContourSet> outlines = xmlContent.outlines;
        for (int cCount = 0; cCount < outlines.Count; cCount++)
        {
          writeOutlineToWriter(xml_writer, outlines[cCount]);
        }

        // закрываем элемент
        xml_writer.WriteEndElement();
        // закрываем элемент
        xml_writer.WriteEndElement();

        // закрываем корневой элемент
        xml_writer.WriteEndElement();

        // конец документа
        xml_writer.WriteEndDocument();
        // выгружаем буферизированный текст в поток и очищаем буфер
        xml_writer.Flush();
        // закрываем writer и поток
        xml_writer.Close();
      }

      // The written file is read back and parsed, so a document that is not well-formed throws
      // here and is logged as an error by the catch below.
      XmlDocument xDoc = new XmlDocument();
      // With no resolver, external references in the document are not fetched while it is parsed.
      xDoc.XmlResolver = null;
      using (StreamReader sr = new StreamReader(saveFileName))
        xDoc.LoadXml(sr.ReadToEnd());

      // Если проверка пройдена без ошибок...
      if (checkXmlFile(saveFileName))
        // ...вывод сообщения в лог-файл
        MainDialog.logFile.AddEvent(Constants.eventTypes.INFO, String.Concat(new object[] {
          Path.GetFileName(saveFileName),
          ResourceStrings.GetString(6822),
          localization.GetText(ResourceStrings.GetString(10884)),
          ResourceStrings.GetString(10940),
          localization.GetText(ResourceStrings.GetString(12837)),
          ResourceStrings.GetString(12857),
          xmlContent.mainParentity.Identifier.ID }));
    }
    catch (Exception exp)
    {
      // вывод сообщения в лог-файл
      MainDialog.logFile.AddEvent(Constants.eventTypes.ERROR, String.Concat(new object[] {
        Path.GetFileName(saveFileName),
        ResourceStrings.GetString(6822),
        localization.GetText(ResourceStrings.GetString(10937)),
        ResourceStrings.GetString(10940),
        localization.GetText(ResourceStrings.GetString(12837)),
        ResourceStrings.GetString(12857),
        xmlContent.mainParentity.Identifier.ID,
        ResourceStrings.GetString(8065),
        exp.Message }));
    }

    // The culture is restored only after the try/catch, so it is reset both after a successful
    // write and after a logged exception.
    Application.CurrentCulture = prevCI; // возвращаем предыдущие региональные настройки

  }

  /// <summary>
  /// An empty name goes to the default file in the model folder, and a name that is only a folder
  /// gets the default file name. A missing extension is added. A leading backslash moves the file
  /// into the default subfolder of the model.
  /// </summary>
  private string getValidXmlFileName(String fn)
  {
    String validFN = fn;

    // если имя файла не задано
    if (fn == String.Empty)
    {
      // устанавливаем имя файла по умолчанию (в папке модели) 
      validFN = System.IO.Path.Combine(this.model.GetInfo().ModelPath, Constants.defaultFullName);
    }
    else
    {
      getTrueFileName(ref fn);
      validFN = fn;

      // если задана только папка, то устанавливаем имя файла по умолчанию в этой папке
      if (Path.GetFileName(fn) == String.Empty)
      {
        validFN = System.IO.Path.Combine(this.model.GetInfo().ModelPath, Path.GetDirectoryName(fn), Constants.defaultFileName);
      }
      else
      {
        // если имя не содержит нужного окончания, то дополняем его
        if (fn.EndsWith(ResourceStrings.GetString(13037), true, CultureInfo.InvariantCulture) == false)
          validFN += ResourceStrings.GetString(13037);
      }
    }

    // если имя файла содержит начальный слэш, то файл располагается в папке по умолчанию
    if (fn.StartsWith("\\") && !fn.StartsWith("\\\\"))
      validFN = System.IO.Path.Combine(this.model.GetInfo().ModelPath, Constants.defaultFolderName, validFN.Substring(1));

    return validFN;
  }

  /// <summary>
  /// проверяет, существует ли папка файла; иначе формирует имя файла в папке модели.
  /// если такой файл уже существует, подбирает уникальное имя
  /// </summary>
  /// <param name="fn">Имя файла</param>
  /// <returns>Проверенное имя файла</returns>
  private string getCheckedFileName(String fn)
  {
    // A folder that does not exist, or a path that makes FileInfo throw, falls back to the model
    // folder with the same relative part. A leading backslash always takes this fallback.
    String checkedFN = null;
    bool dirExists = false;

    try
    {
      getFileInfo(fn);
      dirExists = Directory.Exists(Path.GetDirectoryName(fn));

      if (fn.StartsWith("\\"))
        dirExists = false;
    }
    catch (Exception)
    {
      dirExists = false;
    }

    if (dirExists)
    {
      checkedFN = fn;
    }
    else
    {
      String shortFN = Path.GetFileName(fn);

      if (shortFN == String.Empty)
        shortFN = Constants.defaultFileName;

      if (!shortFN.EndsWith(ResourceStrings.GetString(13037), true, CultureInfo.InvariantCulture))
        shortFN += ResourceStrings.GetString(13037);

      checkedFN = System.IO.Path.Combine(this.model.GetInfo().ModelPath, Path.GetDirectoryName(fn), shortFN);
    }

    // The name is already made unique at this point. The overwrite dialog in WriteXmlFile then
    // only appears if the file shows up again before writing.
    FileInfo fileInfo = getFileInfo(checkedFN);
    if (fileInfo.Exists)
    {
      getUniqueFileName(fileInfo, ref checkedFN);
    }

    return checkedFN;
  }

  /// <summary>
  /// подбирает уникальное имя файла, добавляя к нему порядковый номер, пока файл с таким именем существует
  /// </summary>
  /// <param name="fileInfo">Объект класса FileInfo</param>
  /// <param name="validFN">Имя файла</param>
  private void getUniqueFileName(FileInfo fileInfo, ref String validFN)
  {
    int fileCount = 1;
    String uniqueFN = validFN;
    // This assumes the name ends in a four-character extension: "part.xml" becomes "part", then
    // "part1" plus the extension, "part2" plus the extension, and so on until a free name is
    // found. A shorter name would have the wrong characters cut off.
    validFN = validFN.Remove(validFN.Length - 4);

    // Имя файла не уникально, значит создаём название файла в цикле.
    while (fileInfo.Exists == true)
    {
      // если файл не уникален, изменяем его название
      uniqueFN = validFN + fileCount.ToString() + ResourceStrings.GetString(13037);
      fileInfo = getFileInfo(uniqueFN);
      fileCount++;
    }

    validFN = uniqueFN;
  }

  /// <summary>
  /// записывает аттрибут элементу, если атрибут не пустой
  /// </summary>
  /// <param name="xml_writer">файл куда записывается XML</param>
  /// <param name="attrName">имя атрибута</param>
  /// <param name="attrValue">значение атрибута</param>
  private void addAttributeToWriter(XmlWriter xml_writer, String attrName, String attrValue)
  {
    // если значение атрибута не пусто
    if (attrValue != String.Empty)
      // записываем атрибут
      xml_writer.WriteAttributeString(attrName, attrValue);
  }

  /// <summary>
  /// записывает координаты точки в виде атрибутов XML
  /// </summary>
  /// <param name="xml_writer">файл куда записывается XML</param>
  /// <param name="point">Точка</param>
  private void writePointAsXmlElement(XmlWriter xml_writer, Point point)
  {
    // если Х, Y, Z не заданы, заполняем их нулями
    if (point == null)
      point = new Point(0.0, 0.0, 0.0);

    xml_writer.WriteAttributeString(ResourceStrings.GetString(6739), Math.Round(point.X, Constants.precision).ToString(CultureInfo.InvariantCulture));
    xml_writer.WriteAttributeString(ResourceStrings.GetString(4440), Math.Round(point.Y, Constants.precision).ToString(CultureInfo.InvariantCulture));
    xml_writer.WriteAttributeString(ResourceStrings.GetString(4422), Math.Round(point.Z, Constants.precision).ToString(CultureInfo.InvariantCulture));
  }

  private void writeOutlineToWriter(XmlWriter xml_writer, ContourSet outline)
  {
    xml_writer.WriteStartElement(ResourceStrings.GetString(10759));
      xml_writer.WriteAttributeString(ResourceStrings.GetString(13540), outline.name);
      xml_writer.WriteAttributeString(ResourceStrings.GetString(10879), outline.id);
      xml_writer.WriteAttributeString(ResourceStrings.GetString(10754), outline.area.ToString());
      xml_writer.WriteAttributeString(ResourceStrings.GetString(10752), outline.parentID);

    for (int j = 0; j < outline.contours.Count; j++)
    {
      ContourGroup contr = outline.contours[j];

      // A group with no positive-part lists writes all its points into one contour element;
      // otherwise each list is written separately and split further into pairs below.
      if (contr.positivePartIDs.Count == 0)
      {
        xml_writer.WriteStartElement(ResourceStrings.GetString(10806));
        for (int k = 0; k < contr.points.Count; k++)
        {
          Constants.ContourPoint contourPoint = contr.points[k];

          // The comment carries the point's index k, which restarts at 0 in every contour element,
          // so two contours of one group both number their points from 0.
          xml_writer.WriteComment(ResourceStrings.GetString(10814) + k);
          xml_writer.WriteStartElement(ResourceStrings.GetString(10791));
          writePointAsXmlElement(xml_writer, contourPoint.point);

          xml_writer.WriteStartElement(ResourceStrings.GetString(10785));
          writePointAsXmlElement(xml_writer, contourPoint.surfaceVector1);
          xml_writer.WriteAttributeString(ResourceStrings.GetString(10792), contourPoint.partID1);
          xml_writer.WriteEndElement();

          xml_writer.WriteStartElement(ResourceStrings.GetString(10785));
          writePointAsXmlElement(xml_writer, contourPoint.surfaceVector2);
          xml_writer.WriteAttributeString(ResourceStrings.GetString(10792), contourPoint.partID2);
          xml_writer.WriteEndElement();

          xml_writer.WriteEndElement();
        }
        xml_writer.WriteEndElement();
      }
      else
      {
        for (int l = 0; l < contr.positivePartIDs.Count; l++)
        {
          xml_writer.WriteStartElement(ResourceStrings.GetString(10806));
          for (int k = 0; k < contr.positivePartIDs[l].Count; k++)
          {
            Constants.ContourPoint contourPoint = contr.positivePartIDs[l][k];

            xml_writer.WriteComment(ResourceStrings.GetString(10814) + k);
            xml_writer.WriteStartElement(ResourceStrings.GetString(10791));
            writePointAsXmlElement(xml_writer, contourPoint.point);

            xml_writer.WriteStartElement(ResourceStrings.GetString(10785));
            writePointAsXmlElement(xml_writer, contourPoint.surfaceVector1);
            xml_writer.WriteAttributeString(ResourceStrings.GetString(10792), contourPoint.partID1);
            xml_writer.WriteEndElement();

            xml_writer.WriteStartElement(ResourceStrings.GetString(10785));
            writePointAsXmlElement(xml_writer, contourPoint.surfaceVector2);
            xml_writer.WriteAttributeString(ResourceStrings.GetString(10792), contourPoint.partID2);
            xml_writer.WriteEndElement();

            xml_writer.WriteEndElement();

            // With several points, a contour element is closed and a new one opened after every
            // odd index, so points go out in pairs: with 5 points the elements hold 0–1, 2–3 and
            // 4. The check on Count - 1 keeps an empty element from being opened after the last
            // point.
            if (k < contr.positivePartIDs[l].Count - 1 && k % 2 != 0)
            {
              xml_writer.WriteEndElement();
              xml_writer.WriteStartElement(ResourceStrings.GetString(10806));
            }
          }

          xml_writer.WriteEndElement();
        }
      }
    }
    
    // закрываем элемент контура
    xml_writer.WriteEndElement();
  }

  private void writeDescriptionToXmlWriter(XmlWriter xml_writer, PartExportItem xDescr)
  {
    xml_writer.WriteStartElement(ResourceStrings.GetString(10840));
    xml_writer.WriteAttributeString(ResourceStrings.GetString(13540), xDescr.PartName);
    xml_writer.WriteAttributeString(ResourceStrings.GetString(10819), Constants.represent);
    xml_writer.WriteAttributeString(ResourceStrings.GetString(10868), xDescr.PartRole);
    xml_writer.WriteAttributeString(ResourceStrings.GetString(10879), xDescr.ExportId);

    xml_writer.WriteStartElement(ResourceStrings.GetString(10876));

    xml_writer.WriteStartElement(ResourceStrings.GetString(10854));
    writePointAsXmlElement(xml_writer, xDescr.Origin);
    xml_writer.WriteEndElement();

    xml_writer.WriteStartElement(ResourceStrings.GetString(10849));
    writePointAsXmlElement(xml_writer, xDescr.AxisX);
    xml_writer.WriteEndElement();

    xml_writer.WriteStartElement(ResourceStrings.GetString(10862));
    writePointAsXmlElement(xml_writer, xDescr.AxisY);
    xml_writer.WriteEndElement();

    xml_writer.WriteEndElement();

    xml_writer.WriteStartElement(ResourceStrings.GetString(5082));
    xml_writer.WriteAttributeString(ResourceStrings.GetString(10859), xDescr.FileName);
    xml_writer.WriteAttributeString(ResourceStrings.GetString(10769), Constants.dataType);
    xml_writer.WriteEndElement();

    xml_writer.WriteEndElement();
  }

  /// <summary>
  /// Записывает свойства XML-элемента в XmlWriter
  /// </summary>
  /// <param name="xml_writer">Объект XmlWriter</param>
  /// <param name="RRList">Список свойств</param>
  private void writePropsToXDoc(XmlWriter xml_writer, List<Constants.AttributeProperties> RRList)
  {
    for (int iCount = 0; iCount < RRList.Count; iCount++)
    {
      Constants.AttributeProperties currentProp = RRList[iCount];

      // The element name is the property type as text, so every type value must be a valid XML
      // name.
      xml_writer.WriteStartElement(currentProp.type.ToString());
      xml_writer.WriteAttributeString(ResourceStrings.GetString(13540), currentProp.name);
      xml_writer.WriteAttributeString(ResourceStrings.GetString(10846), currentProp.value);
      xml_writer.WriteEndElement();
    }
  }

  /// <summary>
  /// Проверяет целостность XML-файла
  /// </summary>
  /// <returns>True, если проверка завершена успешно</returns>
  private Boolean checkXmlFile(String fileName)
  {
    XmlSchemaSet schemaSet = new XmlSchemaSet();
    XmlSchema schema = schemaSet.Add("",
        XmlReader.Create(new StringReader(Constants.xsdMarkup)));

    validateSchema(fileName, schemaSet);

    // Проверка прошла без ошибок и предупреждений, если validationErrors пусто
    Boolean boolresult = true;
    // Validation messages build up in a field through the event handler, so the field is cleared
    // after each report. Otherwise the errors of one file would be reported again for the next.
    if (this.validationErrors != String.Empty)
    {
      boolresult = false;
      String errMsg = String.Concat(new object[] {
        Path.GetFileName(fileName),
        ResourceStrings.GetString(6822),
        localization.GetText(ResourceStrings.GetString(9680)),
        ResourceStrings.GetString(9673),
        localization.GetText(ResourceStrings.GetString(9718)),
        ResourceStrings.GetString(12857),
        this.xmlContent.mainParentity.Name,
        ResourceStrings.GetString(9698),
        localization.GetText(ResourceStrings.GetString(12837)),
        ResourceStrings.GetString(12857),
        this.xmlContent.mainParentity.Identifier.ID,
        ResourceStrings.GetString(9711) });
      // Добавление сообщения в лог-файл
      MainDialog.logFile.AddEvent(Constants.eventTypes.ERROR, errMsg + this.validationErrors);
      // Очищение validationErrors для повторной проверки
      this.validationErrors = "";
    }

    return boolresult;
  }

  /// <summary>
  /// Валидирует XML-файл на соответствие схеме
  /// </summary>
  private void validateSchema(String XMLsource, XmlSchemaSet fileDomain)
  {
    XmlSchema initialValidation = null;

    // Only the last schema in the set is used. The set here holds the single schema built from
    // Constants.xsdMarkup.
    foreach (XmlSchema XMLdomain in fileDomain.Schemas())
    {
      initialValidation = XMLdomain;
    }

    XmlReaderSettings settings = new XmlReaderSettings();
    settings.Schemas.Add(initialValidation);
    settings.ValidationEventHandler += new ValidationEventHandler(settingsValidationEventHandler);
    settings.ValidationType = ValidationType.Schema;

    XmlReader readerDoc = XmlReader.Create(XMLsource, settings);
    while (readerDoc.Read()) ;
    readerDoc.Close();
  }

  /// <summary>
  /// Ловит ошибку невалидности XML-файла на соответствие схеме
  /// </summary>
  private void settingsValidationEventHandler(object sender, ValidationEventArgs e)
  {
    if (e.Severity == XmlSeverityType.Warning)
    {
      validationErrors += ResourceStrings.GetString(8065) + localization.GetText(ResourceStrings.GetString(9708)) + ResourceStrings.GetString(8065) + e.Message;
    }
    else
    {
      validationErrors += ResourceStrings.GetString(8065) + localization.GetText(ResourceStrings.GetString(9643)) + ResourceStrings.GetString(12857) + e.Message;
    }
  }

  /// <summary>
  /// The listed strings are removed from the name first, and only then is it checked for being
  /// empty or only an extension.
  /// </summary>
  private void getTrueFileName(ref String fn)
  {
    fn = fn.Replace(ResourceStrings.GetString(10838), String.Empty);
    fn = fn.Replace(ResourceStrings.GetString(10836), String.Empty);
    fn = fn.Replace(ResourceStrings.GetString(10834), String.Empty);
    fn = fn.Replace(ResourceStrings.GetString(8179), String.Empty);
    fn = fn.Replace(ResourceStrings.GetString(4463), String.Empty);
    fn = fn.Replace(ResourceStrings.GetString(10832), String.Empty);
    fn = fn.Replace(ResourceStrings.GetString(13389), String.Empty);

    // если имя пустое или состоит только из расширения, то
    if ((fn == String.Empty) || (fn.ToLower() == ResourceStrings.GetString(13037)))
    {
      // устанавливаем имя файла по умолчанию
      fn = Constants.defaultFileName;
      return;
    }

    // если имя файла состоит только из расширения, заменяем его именем по умолчанию
    if (Path.GetFileName(fn).ToLower() == ResourceStrings.GetString(13037))
      fn = (fn.Substring(0, fn.Length - 4) + Constants.defaultFileName);
  }

  /// <summary>
  /// An empty name gives null. Callers read .Exists on the result, so they need a name that is not
  /// empty.
  /// </summary>
  private FileInfo getFileInfo(String fn)
  {
    FileInfo fileInfo = null;

    if (fn != String.Empty)
        fileInfo = new FileInfo(fn);

    return fileInfo;
  }
}
