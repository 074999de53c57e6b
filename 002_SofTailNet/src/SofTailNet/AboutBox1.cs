using System;
using System.Reflection;
using System.Windows.Forms;

namespace SofTailNet
{
    partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            Assembly asm = Assembly.GetExecutingAssembly();
            this.Text = "バージョン情報 " + this.ProductName;
            this.labelProductName.Text = this.ProductName;
            this.labelVersion.Text = "バージョン " + this.ProductVersion;
            // The assembly must declare this attribute: a null lookup result would throw on the
            // cast's member access.
            this.labelCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCopyrightAttribute))).Copyright;
            this.textBoxDescription.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyDescriptionAttribute))).Description;
        }
    }
}
