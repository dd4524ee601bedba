using System.IO;
using System.Xml.Linq;

namespace StartScreenTilesColorChanger
{
    /// <summary>
    /// A tile's look as the Windows 8.1 visual elements manifest beside a program stores it:
    /// &lt;Application&gt;&lt;VisualElements BackgroundColor="#1e90ff" ShowNameOnSquare150x150Logo="on"
    /// ForegroundText="light"/&gt;&lt;/Application&gt;. A new TileTools holds the Windows defaults
    /// that the form shows before any manifest is read.
    /// </summary>
    public class TileTools
    {
        public string BackColor { get; set; } = "#808080";
        public string ForeText { get; set; } = "light";
        public bool ShowTitle { get; set; } = true;

        /// <summary>
        /// Reads the manifest's values as written; a file name that is "" or points nowhere keeps
        /// the defaults.
        /// </summary>
        public void LoadVisualStyles(string filename)
        {
            if (!File.Exists(filename)) return;
            var elements = XDocument.Load(filename).Root.Element("VisualElements");
            BackColor = (string)elements.Attribute("BackgroundColor");
            ShowTitle = (string)elements.Attribute("ShowNameOnSquare150x150Logo") == "on";
            ForeText = (string)elements.Attribute("ForegroundText");
        }

        public void SaveVisualStyles(string filename)
        {
            new XDocument(new XElement("Application",
                new XElement("VisualElements",
                    new XAttribute("BackgroundColor", BackColor),
                    new XAttribute("ShowNameOnSquare150x150Logo", ShowTitle ? "on" : "off"),
                    new XAttribute("ForegroundText", ForeText)))).Save(filename);
        }
    }
}
