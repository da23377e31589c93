using System.Windows;

namespace Website_Plagiarism_Checker
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application
	{
	}
}
