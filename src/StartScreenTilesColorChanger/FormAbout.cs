using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace StartScreenTilesColorChanger
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            // Set after InitializeComponent so it replaces the designer font and the labels
            // inherit it.
            Font = SystemFonts.MessageBoxFont;

            // Название, версия и авторские права берутся из атрибутов сборки
            var assembly = Assembly.GetExecutingAssembly();
            lbName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            lbVersion.Text = "Версия " + assembly.GetName().Version;
            lbCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
        }
    }
}
