// Stand-in for ImageAwesome of the FontAwesome.WPF package, which NuGet does not serve here:
// it takes the icon and spin settings but draws nothing, a blank placeholder for the missing icon art.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.fontawesome.io/icons/", "FontAwesome.WPF")]

namespace FontAwesome.WPF
{
	public enum FontAwesomeIcon
	{
		Spinner
	}

	public class ImageAwesome : FrameworkElement
	{
		public FontAwesomeIcon Icon { get; set; }
		public bool Spin { get; set; }
	}
}
