// Stand-in for FastReport: Report loads a report file (.frx, XML) and previews the registered tables its data bands name.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace FastReport
{
    public class Report : Component
    {
        private readonly Dictionary<string, DataSourceBase> dataSources = new Dictionary<string, DataSourceBase>(StringComparer.OrdinalIgnoreCase);
        private XmlDocument document;
        private string fileName;

        public void RegisterData(DataSet data)
        {
            foreach (DataTable table in data.Tables)
                dataSources[table.TableName] = new DataSourceBase(table);
        }

        public DataSourceBase GetDataSource(string alias)
        {
            DataSourceBase source;
            return dataSources.TryGetValue(alias, out source) ? source : null;
        }

        public void Load(string fileName)
        {
            string path = fileName.Replace('\\', Path.DirectorySeparatorChar);
            XmlDocument doc = new XmlDocument();
            using (FileStream stream = File.OpenRead(path))
                doc.Load(stream);
            if (doc.DocumentElement == null || doc.DocumentElement.Name != "Report")
                throw new FormatException("报表文件格式不正确: " + fileName);
            document = doc;
            this.fileName = fileName;
        }

        /// <summary>
        /// Unlike FastReport, which prepares the report by evaluating expressions, scripts and page
        /// layout before previewing it, this stub only lists each enabled band's rows and named
        /// columns in a modal window.
        /// </summary>
        public void Show()
        {
            if (document == null)
                throw new InvalidOperationException("报表文件未加载");
            string title = document.DocumentElement.GetAttribute("Title");
            using (PreviewForm preview = new PreviewForm(title == string.Empty ? Path.GetFileNameWithoutExtension(fileName) : title))
            {
                foreach (XmlElement band in document.DocumentElement.GetElementsByTagName("DataBand"))
                {
                    string name = band.GetAttribute("DataSource");
                    DataSourceBase source = GetDataSource(name);
                    if (source == null)
                        throw new InvalidOperationException("报表数据源未注册: " + name);
                    if (!source.Enabled)
                        continue;
                    List<string[]> columns = new List<string[]>();
                    foreach (XmlElement column in band.GetElementsByTagName("Column"))
                        columns.Add(new string[] { column.GetAttribute("Name"), column.GetAttribute("Caption") });
                    preview.AddBand(name, source.Table, columns);
                }
                preview.ShowDialog();
            }
        }
    }
}
